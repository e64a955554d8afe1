/*
 * Connects the UTNotifications manager to the app's singleton and schedules or cancels a local
 * notification. When the system is ready, the click and receive handlers are subscribed first.
 * Only outside the editor is the manager then initialized, the badge reset and notifications
 * enabled. The handlers store the last clicked notification and accumulate received ones for other
 * code to read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UTNotifications;

namespace App {

  public class NotificationSystem : SingletoneMonoBehaviour<NotificationSystem> {

    #region 알림
    const int ADVNotificationID = 1;

    ReceivedNotification m_clickedNotification;
    /// <summary>
    /// Grows with every receive callback and is never cleared here.
    /// </summary>
    readonly List<ReceivedNotification> m_receivedNotifications = new List<ReceivedNotification>();

    protected override void OnSystemReady() {
      var nman = Manager.Instance;
      nman.OnNotificationClicked += OnNotificationClicked;
      nman.OnNotificationsReceived += OnNotificationsReceived;

      // Handlers stay subscribed in the editor, but the native manager is initialized only on a
      // device. The badge is reset only if initialization succeeded.
      if (!Application.isEditor) {
        bool res = nman.Initialize();
        Debug.Log($"Notification Initialize: {res}");
        Debug.Log($"Notification Enabled: {nman.NotificationsEnabled()}");
        Debug.Log($"Notification Allowed: {nman.NotificationsAllowed()}");
        if (res) {
          nman.SetBadge(0);
        }
        if (!nman.NotificationsEnabled())
          nman.SetNotificationsEnabled(true);
      }
    }

    protected void OnNotificationClicked(ReceivedNotification notification) {
      m_clickedNotification = notification;
      Debug.Log($"OnNotificationClicked: {m_clickedNotification.title}");
    }

    protected void OnNotificationsReceived(IList<ReceivedNotification> receivedNotifications) {
      m_receivedNotifications.AddRange(receivedNotifications);
      Debug.Log($"OnNotificationsReceived: {m_receivedNotifications.Count}");
    }

    public void ScheduleADV(int seconds) {

      if (Application.isEditor)
        return;

      Debug.LogFormat("ScheduleADV: seconds:{0}, date:{1}, now:{2}", seconds, GameClock.Now + TimeSpan.FromSeconds(seconds), GameClock.Now);
      var nman = Manager.Instance;
      // The permission check comes before the zero test, so ScheduleADV(0) cancels nothing while
      // notifications are disallowed.
      if (!nman.NotificationsAllowed()) {
        Debug.LogWarning("Notification not allowed");
        return;
      }

      // A delay of 0 means cancel instead of schedule.
      if (seconds == 0) {
        UnscheduleADV();
        return;
      }

      nman.ScheduleNotification(seconds, LTX.LocalNotification_Title, LTX.LocalNotification_Text, ADVNotificationID, null, "dragonlife");
    }

    public void UnscheduleADV() {

      if (Application.isEditor)
        return;

      Debug.LogFormat("UnscheduleADV: now:{0}", GameClock.Now);
      // Cancels every scheduled notification, not just ADVNotificationID.
      Manager.Instance.CancelAllNotifications();
    }

    /// <summary>
    /// Unlike ScheduleADV, this has no editor guard. It uses the same ID value 1 with a fixed
    /// 5-second delay.
    /// </summary>
    public void TestNotification() {
      Debug.Log("TestNotification");
      var nman = Manager.Instance;
      if (!nman.NotificationsAllowed()) {
        Debug.LogWarning("Notification not allowed");
        return;
      }

      nman.ScheduleNotification(5, "Scheduled Notification", "Click to open the app", 1, null, "dragonlife");
    }
  }
}
#endregion
