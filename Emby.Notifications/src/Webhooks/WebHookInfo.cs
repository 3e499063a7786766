using Emby.Notifications;

namespace Emby.Webhooks
{
    /// <summary>A webhook of the legacy "webhooks" configuration: a URL that receives the chosen events.</summary>
    public class WebHookInfo : UserNotificationInfo
    {
        public string Url { get; set; }

        public bool EnableMultipartFormData { get; set; }
    }
}
