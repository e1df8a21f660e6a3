using System;
using System.Collections.Generic;
using Games.Table;

/// <summary>
/// News for the player while the game is in the background: the client's own reminders (the
/// PushNotification table) scheduled on the device, and, for the server's pushes, the device token
/// and the notification groups the player left on (AppMessagePushSetData).
/// </summary>
public class PushNotification
{
    public class LocalNotification
    {
        public string text;
        public DateTime fireTime;
        /// <summary>
        /// Days between repeats; 0 fires once.
        /// </summary>
        public int repeatDays;
    }

    /// <summary>
    /// The reminders handed to the device, in the order they were scheduled.
    /// </summary>
    public static List<LocalNotification> ScheduledList = new List<LocalNotification>();

    public static void CleanNotification()
    {
        ScheduledList.Clear();
    }

    /// <summary>
    /// Schedules each reminder whose group is on, at its next time of day (Date as HHMM),
    /// repeating every Repeat days.
    /// </summary>
    public static void NotificationMessage2Clinet()
    {
        DateTime now = DateTime.Now;
        foreach (KeyValuePair<int, List<Tab_PushNotification>> pair in TableManager.GetPushNotification())
        {
            foreach (Tab_PushNotification row in pair.Value)
            {
                if (!AppMessagePushSetData.GetAppPushStatusById(row.Group))
                {
                    continue;
                }
                DateTime fireTime = now.Date.AddHours(row.Date / 100).AddMinutes(row.Date % 100);
                if (fireTime <= now)
                {
                    fireTime = fireTime.AddDays(1);
                }
                LocalNotification notification = new LocalNotification();
                notification.text = row.News;
                notification.fireTime = fireTime;
                notification.repeatDays = row.Repeat;
                ScheduledList.Add(notification);
            }
        }
    }

    public static void NotificationMessage2Server()
    {
        CG_PUSH_NOTIFICATION_PAK pak = new CG_PUSH_NOTIFICATION_PAK();
        pak.data.devicetoken = PlatformHelper.GetDeviceToken();
        foreach (int groupID in TableManager.GetPushNotificationSetGroup().Keys)
        {
            if (AppMessagePushSetData.GetAppPushStatusById(groupID))
            {
                pak.data.opengroup.Add(groupID);
            }
        }
        pak.SendPacket();
    }
}
