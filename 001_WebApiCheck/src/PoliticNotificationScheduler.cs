// Schedules the town map's local notifications: while the player edits their own map none are wanted (those set before
// are cleared); when edit ends, the end of each building's works and of the shield are set on the device
// (MPLocalNotificationServices), each for the push categories the player keeps on (UserSetting.isValidPushNotify),
// with the messages of that category's push_notify rows.
using System;
using UnityEngine;
using DataModel;

public class PoliticNotificationScheduler : MonoBehaviour
{
	public static PoliticNotificationScheduler Instance
	{
		get { return ServiceLocator<PoliticNotificationScheduler>.Instance; }
	}

	public bool IsInEdit { get; private set; }

	public void onEnterEdit()
	{
		IsInEdit = true;
		MPLocalNotificationServices.Instance.clearNotifications();
	}

	public void onExitEdit()
	{
		if (!IsInEdit)
		{
			return;
		}
		IsInEdit = false;
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (map != null && map.BuildingManager != null)
		{
			foreach (PoliticBuilding building in map.BuildingManager.Buildings)
			{
				if (building.IsNowUpgrading)
				{
					schedule(PushNotifyCategory.idBuilding_LevelUp_g, building.BuildupAt);
				}
			}
		}
		UserStatus status = UserDataHolder.Own.Status;
		if (status.HasShield)
		{
			schedule(PushNotifyCategory.idBattle_ShieldErase_g, status.ShieldEndAt);
		}
	}

	private void schedule(int categoryId, DateTime fireDate)
	{
		if (!UserDataHolder.Own.Setting.isValidPushNotify(categoryId))
		{
			return;
		}
		Push_notifyTableAccessor table = Singleton<Push_notifyTableAccessor>.Instance;
		foreach (string key in table.Keys)
		{
			if ((int)table.getCategoryId(key) != categoryId)
			{
				continue;
			}
			MPLocalNotification notification = new MPLocalNotification();
			notification.fireDate_ = fireDate;
			notification.alertBody_ = Singleton<MessageTableAccessor>.Instance.getMessage(table.getMessageId(key));
			notification.applicationIconBadgeNumber_ = 1;
			MPLocalNotificationServices.Instance.scheduleNotification(notification);
		}
	}
}
