/*
 * At server start, moves webhooks kept in the "webhooks" configuration into per-user notification
 * entries owned by the most recently active administrator, then clears that configuration. Run
 * reads the options through the configuration extension, copies each hook's Url and multipart flag
 * into its Options dictionary, and saves it under the notifier's static key. It then saves an
 * empty options object, so later runs find no hooks and return at once.
 */
using Emby.Notifications;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Notifications;
using MediaBrowser.Controller.Plugins;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Querying;
using System;
using System.Linq;

namespace Emby.Webhooks
{
    public class MigrationEntryPoint : IServerEntryPoint
    {
        private IServerConfigurationManager _config;
        private IUserManager _userManager;
        private INotificationManager _notificationManager;
        private ILogger _logger;

        public MigrationEntryPoint(IServerConfigurationManager config, IUserManager userManager, INotificationManager notificationManager, ILogger logger)
        {
            _config = config;
            _userManager = userManager;
            _notificationManager = notificationManager;
            _logger = logger;
        }

        public void Run()
        {
            var hooks = _config.GetNotificationsOptions().Webhooks;

            if (hooks.Length == 0)
            {
                return;
            }

            // Administrators with no LastActivityDate sort last because null becomes MinValue;
            // First throws if the query returns no administrator.
            var admin = _userManager.GetUsers(new UserQuery
            {
                IsAdministrator = true
            }).Items.OrderByDescending(i => i.LastActivityDate ?? DateTimeOffset.MinValue).First();

            _logger.Info("Migrating webhooks to user {0} {1}", admin.Name, admin.Id);

            foreach (var hook in hooks)
            {
                hook.Id = null;
                hook.Options["Url"] = hook.Url;
                // bool.ToString gives "True" or "False", so this stores "true" or "false".
                hook.Options["EnableMultipartFormData"] = hook.EnableMultipartFormData.ToString().ToLowerInvariant();
                _notificationManager.SaveUserNotification(hook, admin, Notifier.StaticKey);
            }

            // This must come after the loop, or a failure partway through would lose the remaining
            // unsaved hooks.
            _config.SaveNotificationsConfiguration(new WebhooksOptions());
        }

        public void Dispose()
        {
        }
    }
}
