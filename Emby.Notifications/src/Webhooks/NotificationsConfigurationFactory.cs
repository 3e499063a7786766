/*
 * Registers a configuration store that maps the key "webhooks" to WebhooksOptions, and adds
 * extension methods that read and write a WebhooksOptions under that key. The same key string
 * appears in all three places and must match in each of them.
 */
using System.Collections.Generic;
using MediaBrowser.Common.Configuration;

namespace Emby.Webhooks
{
    public class NotificationsConfigurationFactory : IConfigurationFactory
    {
        public IEnumerable<ConfigurationStore> GetConfigurations()
        {
            return new[]
            {
                new ConfigurationStore
                {
                    ConfigurationType = typeof (WebhooksOptions),
                    Key = "webhooks"
                }
            };
        }
    }

    public static class NotificationsConfigExtension
    {
        public static WebhooksOptions GetNotificationsOptions(this IConfigurationManager config)
        {
            return config.GetConfiguration<WebhooksOptions>("webhooks");
        }

        public static void SaveNotificationsConfiguration(this IConfigurationManager config, WebhooksOptions options)
        {
            config.SaveConfiguration("webhooks", options);
        }
    }

    public class WebhooksOptions
    {
        /// <summary>
        /// A new WebhooksOptions starts with an empty array rather than null, so saving one clears
        /// the stored hooks and a Length check reads zero.
        /// </summary>
        public WebHookInfo[] Webhooks { get; set; } = System.Array.Empty<WebHookInfo>();
    }
}
