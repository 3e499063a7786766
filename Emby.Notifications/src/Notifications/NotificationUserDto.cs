using MediaBrowser.Controller.Entities;

namespace Emby.Notifications
{
    /// <summary>The user of a notification, as notifiers send it.</summary>
    public class NotificationUserDto
    {
        public NotificationUserDto(User user)
        {
            Id = user.Id.ToString("N");
            Name = user.Name;
        }

        public string Id { get; set; }

        public string Name { get; set; }
    }
}
