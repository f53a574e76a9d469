/*
 * Shows one mail row for either the received or the sent list, and forwards erase and read presses
 * back to the owner through callbacks. Both setup methods take one pooled monster icon on first
 * use and keep it across later setups. They show the mail's rental monster, or hide the icon when
 * there is none, and show only the first line of the message. Received rows show a read or unread
 * button and tint the background by read state, while sent rows always show a confirm button. free
 * hands the pooled icon back so the owner can destroy the row.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(UIListItemContainer))]
public class MailBoxItem : MonoBehaviour
{
	[SerializeField]
	Transform icon_;
	[SerializeField]
	TextMesh text_;
	[SerializeField]
	TextMesh name_;
	[SerializeField]
	SpriteText time_;
	[SerializeField]
	UIButton read_;
	[SerializeField]
	UIButton unread_ ;
	[SerializeField]
	UIButton bg_;
	[SerializeField]
	UIButton erase_;
	monsterIcon monsterIcon_ = null;
	Action<MailBoxItem> eraseCallback_;
	Action<MailBoxItem> readCallback_;

	MailItem mailItem_;

	public bool IsRead
	{
		get{return mailItem_.IsRead;}
		// Setting this updates the stored mail and, as setReceiveItem does, swaps the background
		// tint and which of the read and unread buttons is visible.
		set{mailItem_.IsRead = value; if(value){bg_.Color = Color.white;}else bg_.Color = new Color32(255,236,213,255);read_.gameObject.SetActive(value);unread_.gameObject.SetActive(!value);}
	}
	public long MailTime{ get { return mailItem_.MailTime; } }

	public bool IsReceive { get; private set; }
	public PlayerInfo Info{ get{ return mailItem_.Info; } }

	public int Id{ get { return mailItem_.Id; } }

	public void setReceiveItem( MailItem item, Action<MailBoxItem> eraseCallback, Action<MailBoxItem> readCallback )
	{
		IsReceive = true;
		eraseCallback_ = eraseCallback;
		readCallback_ = readCallback;

		mailItem_ = item;

		if (monsterIcon_ == null) {
			monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIcon_.transform.parent = icon_;
			monsterIcon_.transform.localPosition = Vector3.zero;
			monsterIcon_.SetSize(86f, 86f);

			GetComponent<UIListItemContainer>().AddChild(monsterIcon_.gameObject);
			monsterIcon_.gameObject.SetActive(true);
		}

		if( mailItem_.Info.RentalMonster == null)
		{
			// With no rental monster, the icon stays allocated but hidden.
			monsterIcon_.gameObject.SetActive(false);
		}
		else
		{
			monsterIcon_.setup(mailItem_.Info.RentalMonster);
			monsterIcon_.SetSize(86f, 86f);
		}
		name_.text = mailItem_.Info.Name;
		int t;
		// Only a newline after the first character cuts the preview. A message that starts with a
		// newline, or has none, is shown whole; for example "Hi\nthere" shows "Hi".
		if( (t = mailItem_.Info.text_.IndexOf("\n")) > 0 )
		{
			text_.text = mailItem_.Info.text_.Substring(0,t);
		}
		else
		{
			text_.text = mailItem_.Info.text_;
		}
		unread_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_MailUnread");
		read_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_MailRead");
		erase_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_MailErase");

		time_.Text = Singleton<TimeFormatter>.Instance.formatTimeAgo(mailItem_.MailTime);

		if( mailItem_.IsRead )
		{
			bg_.Color = Color.white;
		}
		else
		{
			bg_.Color = new Color32(255,236,213,255);
		}

		read_.gameObject.SetActive(mailItem_.IsRead);
		unread_.gameObject.SetActive(!mailItem_.IsRead);
	}
	public void setSendItem( MailItem item, Action<MailBoxItem> eraseCallback, Action<MailBoxItem> readCallback )
	{
		IsReceive = false;
		eraseCallback_ = eraseCallback;
		readCallback_ = readCallback;
		mailItem_ = item;
		
		if (monsterIcon_ == null) {
			monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIcon_.transform.parent = icon_;
			monsterIcon_.transform.localPosition = Vector3.zero;
			monsterIcon_.SetSize(86f, 86f);
			
			GetComponent<UIListItemContainer>().AddChild(monsterIcon_.gameObject);
			monsterIcon_.gameObject.SetActive(true);
		}

		if( mailItem_.Info.RentalMonster == null)
		{
			monsterIcon_.gameObject.SetActive(false);
		}
		else
		{
			monsterIcon_.setup(mailItem_.Info.RentalMonster);
			monsterIcon_.SetSize(86f, 86f);
		}
		name_.text = mailItem_.Info.Name;
		int t;
		if( (t = mailItem_.Info.text_.IndexOf("\n")) > 0 )
		{
			text_.text = mailItem_.Info.text_.Substring(0,t);
		}
		else
		{
			text_.text = mailItem_.Info.text_;
		}
		time_.Text = Singleton<TimeFormatter>.Instance.formatTimeAgo(mailItem_.MailTime);

		// Sent rows ignore IsRead: the read button is always shown, relabelled as a confirm
		// button, and the unread one is hidden.
		read_.gameObject.SetActive(true);
		read_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Confirmation");
		erase_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_MailErase");
		unread_.gameObject.SetActive(false);
	}

	void toErase()
	{
		eraseCallback_(this);
	}
	void toRead()
	{
		readCallback_(this);
	}

	/// <summary>
	/// Only the pooled icon is released here; the row's own GameObject is left for the caller to
	/// destroy.
	/// </summary>
	public void free()
	{
		if (monsterIcon_ != null) {
			GetComponent<UIListItemContainer>().RemoveChild(monsterIcon_.gameObject);

			ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free( monsterIcon_ );
			monsterIcon_ = null;
		}
	}
}
