/*
 * Holds a notification's identity and display name plus three lists of string ids, each starting
 * as an empty array rather than null.
 */
namespace Emby.Notifications
{
    public class NotificationInfo
    {
        public string FriendlyName { get; set; }

        public string Id { get; set; }

        public string[] UserIds { get; set; } = System.Array.Empty<string>();

        public string[] LibraryIds { get; set; } = System.Array.Empty<string>();

        public string[] EventIds { get; set; } = System.Array.Empty<string>();
    }
}
