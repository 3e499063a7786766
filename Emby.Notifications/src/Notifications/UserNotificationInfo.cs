using System;
using System.Collections.Generic;

namespace Emby.Notifications
{
    /// <summary>
    /// A notification configuration that a user saved for a notifier; Options hold the notifier's own settings
    /// as text (a webhook's "Url"...).
    /// </summary>
    public class UserNotificationInfo : NotificationInfo
    {
        public string UserId { get; set; }

        public string NotifierKey { get; set; }

        public Dictionary<string, string> Options { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }
}
