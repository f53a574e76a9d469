/*
 * Fills one inbox history row from a server hash: stores the receive time, shows the item's
 * looked-up name with its amount, and shows the receive time shifted nine hours and formatted.
 */
using UnityEngine;

[RequireComponent(typeof(UIListItemContainer))]
public class InboxHistoryObject : MonoBehaviour
{
	[SerializeField]
	SpriteText time_;
	[SerializeField]
	SpriteText itemName_;

	public long ReceiveTime { get; private set; }

	public void setup( HashAccessor accessor )
	{
		ReceiveTime = accessor.getLong("received_at");
		itemName_.Text = Singleton<MessageTableAccessor>.Instance.getMessage(Singleton<ItemTableAccessor>.Instance.getNameId(accessor.getString("item_id"))) + "  x" + accessor.getInt("amount");

		time_.Text = ClockTimer.getDateTimeByUnixTime(ReceiveTime).AddHours(9).ToString("yyyy/M/d H:m:s");
	}
}
