// Stand-in for the server core: the level of a notification.
namespace MediaBrowser.Model.Notifications
{
    public enum NotificationLevel
    {
        Normal,
        Warning,
        Error
    }
}
