/*
 * Implements the webhook notifier under the key "webhooks". Its configured notifications are the
 * user notifications saved with that key. Each send serializes the whole internal request to JSON
 * and posts it. The content is disposed after the post, and a non-success status code throws, so
 * the queue manager logs the failure.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Emby.Notifications;
using MediaBrowser.Controller.Notifications;
using MediaBrowser.Model.Serialization;

namespace Emby.Webhooks
{
    /// <summary>
    /// Sends each notification to the URL of its user notification (option "Url") as a JSON POST, or, where
    /// option "EnableMultipartFormData" is "true", as multipart form data with the JSON in the "data" field.
    /// </summary>
    public class Notifier : INotifier
    {
        public const string StaticKey = "webhooks";

        /// <summary>
        /// One client is shared by every instance for the process lifetime and is never disposed.
        /// </summary>
        private static readonly HttpClient HttpClient = new HttpClient();

        private readonly INotificationManager _notificationManager;
        private readonly IJsonSerializer _json;

        public Notifier(INotificationManager notificationManager, IJsonSerializer json)
        {
            _notificationManager = notificationManager;
            _json = json;
        }

        public string Name => "Webhooks";

        public NotificationInfo[] GetConfiguredNotifications()
        {
            return _notificationManager.GetUserNotifications(StaticKey).ToArray<NotificationInfo>();
        }

        public async Task SendNotification(InternalNotificationRequest request, CancellationToken cancellationToken)
        {
            // The cast requires the configuration to be a UserNotificationInfo; any other type
            // throws InvalidCastException.
            var options = ((UserNotificationInfo)request.Configuration).Options;
            HttpContent content = new StringContent(_json.SerializeToString(request), Encoding.UTF8, "application/json");

            if (options.TryGetValue("EnableMultipartFormData", out var multipart) && string.Equals(multipart, "true", StringComparison.OrdinalIgnoreCase))
            {
                // The JSON part is nested as the "data" field, and disposing the multipart content
                // below also disposes it.
                content = new MultipartFormDataContent { { content, "data" } };
            }

            using (content)
            using (var response = await HttpClient.PostAsync(options["Url"], content, cancellationToken).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
            }
        }
    }
}
