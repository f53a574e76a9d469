// Stand-in for the Unity engine: the device's local notifications (NotificationServices, LocalNotification). No device
// shows them here: the service keeps each one scheduled (scheduledLocalNotifications) until it is cancelled.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class LocalNotification
    {
        public DateTime fireDate;
        public string alertBody;
        public int applicationIconBadgeNumber;
    }

    public static class NotificationServices
    {
        static readonly List<LocalNotification> scheduled_ = new List<LocalNotification>();

        public static LocalNotification[] scheduledLocalNotifications { get { return scheduled_.ToArray(); } }
        public static void ScheduleLocalNotification(LocalNotification notification) { scheduled_.Add(notification); }
        public static void CancelLocalNotification(LocalNotification notification) { scheduled_.Remove(notification); }
        public static void CancelAllLocalNotifications() { scheduled_.Clear(); }
    }
}
