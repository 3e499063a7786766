/*
 * Holds a notification category's id and name together with the event types listed under it.
 */
namespace Emby.Notifications
{
    public class NotificationCategoryInfo
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public NotificationTypeInfo[] Events { get; set; }
    }
}
