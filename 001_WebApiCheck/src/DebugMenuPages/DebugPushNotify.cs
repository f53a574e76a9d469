using UnityEngine;
using System.Collections.Generic;

namespace DebugMenuPages
{
    public class DebugPushNotify
    {
        /*
         * 通知ﾊﾟﾗﾒｰﾀ
         */
        private struct NotificationParam
        {
            public string alertBody_;
            public float sec_;
        }

        private NotificationParam param_;
        private Vector2 scrollPos_;

        public DebugPushNotify()
        {
            param_.alertBody_ = "hello world!";
            param_.sec_ = 10;
        }

        public void gui()
        {
            GUILayout.Label("alertBody:");
            param_.alertBody_ = GUILayout.TextArea(param_.alertBody_, 100);
            GUILayout.Label("sec:" + param_.sec_);
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("10sec"))
                param_.sec_ = 10;
            if (GUILayout.Button("30sec"))
                param_.sec_ = 30;
            if (GUILayout.Button("1min"))
                param_.sec_ = 60;
            if (GUILayout.Button("5min"))
                param_.sec_ = 300;
            if (GUILayout.Button("10min"))
                param_.sec_ = 600; //  1min x 10
            GUILayout.EndHorizontal();

            GUILayout.Label("\n---- UnityEngine.LocalNotification ----\n");

            /*------------------------------------------------------------*/
            // MPLocalNotification
            /*------------------------------------------------------------*/
            GUILayout.Label("\n---- MPLocalNotification ----\n");

            if (GUILayout.Button("schedule"))
            {
                MPLocalNotification localNotification = new MPLocalNotification();
                localNotification.applicationIconBadgeNumber_ = 1;
                localNotification.fireDate_ = ServiceLocator<ClockTimer>.Instance.ServerDate.AddSeconds(param_.sec_);
                localNotification.alertBody_ = param_.alertBody_ + " by MPLocalNotification";
#if UNITY_ANDROID
                localNotification.setupSoundForAndroid(0);
#endif
                MPLocalNotificationServices.Instance.scheduleNotification(localNotification);
            }

            IList<MPLocalNotification> notifications = MPLocalNotificationServices.Instance.Notifications;
            if (GUILayout.Button("cancel") && 0 < notifications.Count)
            {
                MPLocalNotificationServices.Instance.cancelNotification(notifications[notifications.Count - 1]);
            }

            if (GUILayout.Button("clear all"))
            {
                MPLocalNotificationServices.Instance.clearNotifications();
            }
            scrollPos_ = GUILayout.BeginScrollView(scrollPos_, "box", GUILayout.MinHeight(100));
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            for (int i = notifications.Count - 1; 0 <= i; i--)
            {
                MPLocalNotification n = notifications[i];
                builder.Append(i).Append(": ").Append(n.toDebugString()).Append("\n");
            }
            GUILayout.Label(builder.ToString());
            GUILayout.EndScrollView();
        }
    }
}
