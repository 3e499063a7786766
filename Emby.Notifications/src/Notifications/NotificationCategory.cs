/*
 * Named string identifiers for the notification groups; the factory copies these values into each
 * type's CategoryId when it builds its list.
 */
namespace Emby.Notifications
{
    public static class NotificationCategory
    {
        public static string System = "system";
        public static string Library = "library";
        public static string Plugins = "plugins";
        public static string LiveTV = "livetv";
        public static string External = "external";
        public static string Devices = "devices";
        public static string Users = "users";
        public static string Playback = "playback";
    }
}
