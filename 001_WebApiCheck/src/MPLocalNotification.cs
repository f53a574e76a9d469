/*
 * Holds the data for one local notification: an opaque handle, the fire time, a badge number
 * defaulting to -1, and the alert text. toDebugString joins these fields, formatting the time
 * through ClockTimer.
 */
using System;

using UnityEngine;

// ローカル通知で使用する情報
public class MPLocalNotification
{
    public System.Object            handle_ = null;
    public DateTime                 fireDate_;
    public int                      applicationIconBadgeNumber_ = -1;
    public string                   alertBody_ = string.Empty;

    public MPLocalNotification()
    {
    }

    public string toDebugString()
    {
        string ret = "{";
        ret += "applicationIconBadgeNumber_: " + applicationIconBadgeNumber_ + ", ";
        ret += "alertBody_: " + alertBody_ + ", ";
        ret += "fireDate_: " + ServiceLocator<ClockTimer>.Instance.formatForDebug(fireDate_) + ", ";
        ret += "handle_: " + handle_ + ", ";
        ret += "}";
        return ret;
    }

}
