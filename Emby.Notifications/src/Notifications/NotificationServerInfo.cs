/*
 * Identifies a server in a notification by its id, name and version.
 */
namespace Emby.Notifications
{
    public class NotificationServerInfo
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Version { get; set; }
    }
}
