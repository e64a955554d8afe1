// Stands in for UTNotifications (local notifications on the device): the manager keeps the scheduled
// notifications in memory and logs them; none is delivered, so none is received or clicked.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UTNotifications
{
	public class ReceivedNotification
	{
		public ReceivedNotification(string title, string text, int id, IDictionary<string, string> userData, string notificationProfile)
		{
			this.title = title;
			this.text = text;
			this.id = id;
			this.userData = userData;
			this.notificationProfile = notificationProfile;
		}

		public string title { get; private set; }
		public string text { get; private set; }
		public int id { get; private set; }
		public IDictionary<string, string> userData { get; private set; }
		public string notificationProfile { get; private set; }
	}

	public class Manager
	{
		public class ScheduledNotification
		{
			public DateTime time;
			public ReceivedNotification notification;
		}

		static readonly Manager instance = new Manager();
		bool enabled = true;
		int badge;

		public static Manager Instance { get { return instance; } }

		public event Action<ReceivedNotification> OnNotificationClicked;
		public event Action<IList<ReceivedNotification>> OnNotificationsReceived;

		public List<ScheduledNotification> scheduled { get; } = new List<ScheduledNotification>();

		/// <summary>
		/// Initialize and NotificationsAllowed always report true here, whereas the plugin's
		/// answers depend on the device and on the user's permission.
		/// </summary>
		public bool Initialize() { return true; }
		public bool NotificationsEnabled() { return enabled; }
		public bool NotificationsAllowed() { return true; }
		public void SetNotificationsEnabled(bool enabled) { this.enabled = enabled; }
		public void SetBadge(int badgeNumber) { badge = badgeNumber; }

		// Replaces a notification of the same id, as the device does.
		public void ScheduleNotification(int triggerInSeconds, string title, string text, int id, IDictionary<string, string> userData = null, string notificationProfile = null)
		{
			scheduled.RemoveAll(n => n.notification.id == id);
			var time = DateTime.Now.AddSeconds(triggerInSeconds);
			scheduled.Add(new ScheduledNotification { time = time, notification = new ReceivedNotification(title, text, id, userData, notificationProfile) });
			Debug.LogFormat("UTNotifications: notification {0} \"{1}\" scheduled for {2}", id, title, time);
		}

		public void CancelAllNotifications()
		{
			Debug.LogFormat("UTNotifications: {0} scheduled notification(s) cancelled", scheduled.Count);
			scheduled.Clear();
		}
	}
}
