// The device's local notification service; Login registers its type among the singletons that release clears.
using System.Collections.Generic;

public class MPLocalNotificationServices
{
	public static MPLocalNotificationServices Instance
	{
		get { return Singleton<MPLocalNotificationServices>.Instance; }
	}

	// Scheduled notifications in the order they were scheduled (no device here shows them).
	private List<MPLocalNotification> notifications_ = new List<MPLocalNotification>();

	public IList<MPLocalNotification> Notifications
	{
		get { return notifications_; }
	}

	public void scheduleNotification(MPLocalNotification notification)
	{
		notifications_.Add(notification);
	}

	public void cancelNotification(MPLocalNotification notification)
	{
		notifications_.Remove(notification);
	}

	public void clearNotifications()
	{
		notifications_.Clear();
	}
}
