/*
 * Stores users' notification configurations in the "notifications" configuration store and reads
 * them back. SaveUserNotification stamps the entry with its user and notifier key and gives it a
 * new id when it has none. It then replaces any stored entry with the same id, all inside a lock,
 * so two saves through this method cannot overwrite each other's read-modify-write.
 * GetUserNotifications filters the stored entries by notifier key, ignoring case.
 */
using System;
using System.Linq;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Notifications;

namespace Emby.Notifications
{
    public partial class NotificationManager : INotificationManager
    {
        private readonly object _userNotificationsLock = new object();

        private void Start()
        {
            AddEventListeners();
        }

        public void SaveUserNotification(UserNotificationInfo notification, User user, string notifierKey)
        {
            notification.UserId = user.Id.ToString("N");
            notification.NotifierKey = notifierKey;
            if (string.IsNullOrEmpty(notification.Id))
            {
                notification.Id = Guid.NewGuid().ToString("N");
            }

            lock (_userNotificationsLock)
            {
                var options = _config.GetConfiguration<UserNotificationsOptions>("notifications");
                // Dropping the entry with the same id (compared ignoring case) before appending
                // turns each save into insert-or-replace, and a replaced entry moves to the end of
                // the array.
                options.Notifications = options.Notifications
                    .Where(i => !string.Equals(i.Id, notification.Id, StringComparison.OrdinalIgnoreCase))
                    .Append(notification)
                    .ToArray();
                _config.SaveConfiguration("notifications", options);
            }
        }

        public UserNotificationInfo[] GetUserNotifications(string notifierKey)
        {
            return _config.GetConfiguration<UserNotificationsOptions>("notifications").Notifications
                .Where(i => string.Equals(i.NotifierKey, notifierKey, StringComparison.OrdinalIgnoreCase))
                .ToArray();
        }
    }
}
