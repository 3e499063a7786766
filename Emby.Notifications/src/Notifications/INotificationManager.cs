using Emby.Notifications;
using MediaBrowser.Controller.Entities;

namespace MediaBrowser.Controller.Notifications
{
    /// <summary>
    /// The notification manager as the server's classes take it. It stands here, beside its implementation,
    /// because its notifications are this assembly's types.
    /// </summary>
    public interface INotificationManager
    {
        /// <summary>Saves the notification as the user's, for the notifier with that key; one without an Id gets a new one.</summary>
        void SaveUserNotification(UserNotificationInfo notification, User user, string notifierKey);

        UserNotificationInfo[] GetUserNotifications(string notifierKey);
    }
}
