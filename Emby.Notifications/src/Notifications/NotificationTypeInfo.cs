/*
 * Plain record of a notification type: its id, name and category id and name.
 */
namespace Emby.Notifications
{
    public class NotificationTypeInfo
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string CategoryId { get; set; }

        public string CategoryName { get; set; }
    }
}
