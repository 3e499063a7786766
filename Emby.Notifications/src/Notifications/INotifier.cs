using System.Threading;
using System.Threading.Tasks;

namespace Emby.Notifications
{
    /// <summary>
    /// A way of sending notifications (webhooks, e-mail...). The manager asks it for its configurations and
    /// queues one request per configuration that matches an event.
    /// </summary>
    public interface INotifier
    {
        string Name { get; }

        NotificationInfo[] GetConfiguredNotifications();

        Task SendNotification(InternalNotificationRequest request, CancellationToken cancellationToken);
    }
}
