/*
 * Declares the "notifications" configuration store with UserNotificationsOptions as its type.
 * NotificationManager reads and writes users' notifications through this key.
 */
using System;
using System.Collections.Generic;
using MediaBrowser.Common.Configuration;

namespace Emby.Notifications
{
    /// <summary>Registers the "notifications" store, where the users' notifications are kept.</summary>
    public class UserNotificationsConfigurationFactory : IConfigurationFactory
    {
        public IEnumerable<ConfigurationStore> GetConfigurations()
        {
            return new[]
            {
                new ConfigurationStore
                {
                    ConfigurationType = typeof(UserNotificationsOptions),
                    Key = "notifications"
                }
            };
        }
    }

    public class UserNotificationsOptions
    {
        /// <summary>
        /// A new options object holds an empty array rather than null, so the filtering and
        /// appending in NotificationManager work before anything is saved.
        /// </summary>
        public UserNotificationInfo[] Notifications { get; set; } = Array.Empty<UserNotificationInfo>();
    }
}
