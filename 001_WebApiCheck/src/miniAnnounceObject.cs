/*
 * Fills a compact announcement list entry from an AnnounceItem: shortened body text, formatted
 * start time, title, a colored type badge, and a warm tint while the item is unseen. Tapping it
 * marks the item seen, reloads the new-item state, then passes the item and this entry to the
 * callback.
 */
using System;
using UnityEngine;

public class miniAnnounceObject : AnnounceObject
{
	public override void setup(AnnounceItem item, Action<AnnounceItem, AnnounceObject> callBack)
	{
		base.body_.Text = item.Description;
		// Bodies over 90 characters keep their first 87 plus a three-character ellipsis, so a
		// 120-character description shows as 90 characters.
		if (base.body_.Text.Length > 90)
		{
			base.body_.Text = base.body_.Text.Substring(0, 87) + "。。。";
		}
		TimeFormatter instance = Singleton<TimeFormatter>.Instance;
		// StartDate is read as seconds since the Unix epoch.
		base.date_.Text = instance.formatDateTime_YMDHM(ClockTimer.unixEpoch_g.AddSeconds((double)item.StartDate));
		base.title_.Text = item.Title;
		MessageTableAccessor instance2 = Singleton<MessageTableAccessor>.Instance;
		// Other types leave the badge color and label as they were, yet the badge is still shown.
		switch (item.AnnounceType)
		{
		case AnnounceItem.Type.Announce:
			base.typeBg_.Color = new Color32((byte)162, (byte)224, (byte)154, byte.MaxValue);
			base.typeLabel_.Text = instance2.getMessage("SystemMsg_AnnounceType_Announce");
			break;
		case AnnounceItem.Type.Event:
			base.typeBg_.Color = new Color32((byte)247, (byte)233, (byte)80, byte.MaxValue);
			base.typeLabel_.Text = instance2.getMessage("SystemMsg_AnnounceType_Event");
			break;
		case AnnounceItem.Type.Important:
			base.typeBg_.Color = new Color32((byte)247, (byte)133, (byte)127, byte.MaxValue);
			base.typeLabel_.Text = instance2.getMessage("SystemMsg_AnnounceType_Important");
			break;
		case AnnounceItem.Type.Maintenance:
			base.typeBg_.Color = new Color32((byte)255, (byte)174, (byte)74, byte.MaxValue);
			base.typeLabel_.Text = instance2.getMessage("SystemMsg_AnnounceType_Maintenance");
			break;
		}
		base.typeBg_.gameObject.SetActive(true);
		HudNewMarkerManager announceMarker = Singleton<HudNewMarkerManager>.Instance;
		// Only the exact string "false" counts as unseen; any other result gives a white
		// background.
		bool isUnseen = announceMarker.getnewsBeSeen(item.Id) == "false";
		if (isUnseen)
		{
			base.bgButton_.SetColor(new Color(1f, 0.94f, 0.78f, 1f));
		}
		else
		{
			base.bgButton_.SetColor(Color.white);
		}
		base.bgButton_.SetInputDelegate((EZInputDelegate)delegate(ref POINTER_INFO ptr)
		{
			// With no callback, a tap does not mark the item seen.
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && callBack != null)
			{
				announceMarker.setNewsBeSeenTrue(item.Id);
				announceMarker.loadNewsIsNew();
				callBack(item, this);
			}
		});
	}
}
