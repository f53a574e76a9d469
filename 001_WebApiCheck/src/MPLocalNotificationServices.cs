// The device's local notification service; Login registers its type among the singletons that release clears. Each
// notification scheduled is handed to the device (NotificationServices), its handle kept to cancel it.
using System.Collections.Generic;
using UnityEngine;

public class MPLocalNotificationServices
{
	public static MPLocalNotificationServices Instance
	{
		get { return Singleton<MPLocalNotificationServices>.Instance; }
	}

	// Scheduled notifications in the order they were scheduled.
	private List<MPLocalNotification> notifications_ = new List<MPLocalNotification>();

	public IList<MPLocalNotification> Notifications
	{
		get { return notifications_; }
	}

	public void scheduleNotification(MPLocalNotification notification)
	{
		LocalNotification local = new LocalNotification();
		local.fireDate = notification.fireDate_;
		local.alertBody = notification.alertBody_;
		local.applicationIconBadgeNumber = notification.applicationIconBadgeNumber_;
		NotificationServices.ScheduleLocalNotification(local);
		notification.handle_ = local;
		notifications_.Add(notification);
	}

	public void cancelNotification(MPLocalNotification notification)
	{
		NotificationServices.CancelLocalNotification((LocalNotification)notification.handle_);
		notifications_.Remove(notification);
	}

	public void clearNotifications()
	{
		NotificationServices.CancelAllLocalNotifications();
		notifications_.Clear();
	}
}
