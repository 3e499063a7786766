/*
 * Supplies the fixed catalogue of built-in notification types, each pairing an identifier that
 * does not change with language with a category and with display text looked up per language. The
 * only collaborator is the localization manager passed in at construction; it is kept for the
 * factory's lifetime and queried on every call to GetNotificationTypes. Nothing is cached, so each
 * call rebuilds the whole list for the requested language and results for different languages
 * never mix. Category identifiers come from the NotificationCategory strings, while every type
 * identifier is a string literal written directly in the list.
 */
using System.Collections.Generic;
using MediaBrowser.Model.Globalization;

namespace Emby.Notifications
{
    /// <summary>
    /// Exposes the built-in types through INotificationTypeFactory. Apart from the localization
    /// manager the class keeps no state, so one instance can answer requests for any number of
    /// languages, one call per language.
    /// </summary>
    public class CoreNotificationTypeFactory : INotificationTypeFactory
    {
        /// <summary>
        /// Assigned only by the constructor and read for every display string. If a null manager is
        /// passed in, construction still succeeds, and the failure only appears as a
        /// NullReferenceException at the first lookup inside GetNotificationTypes.
        /// </summary>
        private ILocalizationManager _localizationManager;

        /// <summary>
        /// Performs no validation; the manager is stored exactly as given.
        /// </summary>
        public CoreNotificationTypeFactory(ILocalizationManager localizationManager)
        {
            _localizationManager = localizationManager;
        }

        /// <summary>
        /// Builds 27 entries in a fixed order: 2 system, 1 library, 4 playback, 9 users, 1 devices,
        /// 3 plugins, 6 live TV and 1 external. Each entry makes two lookups, one for the category
        /// heading and one for the type name, so one call makes 54 lookups. The same heading key is
        /// looked up again for each entry in its category, for example nine times for Users. The
        /// lang argument goes unchanged into every lookup, so what a null, empty or unknown
        /// language produces depends on the localization manager, not on this method.
        /// </summary>
        public List<NotificationTypeInfo> GetNotificationTypes(string lang)
        {
            // A new list and new entry objects are created on every call. A caller that adds,
            // removes or edits entries changes only its own copy, and later calls still return the
            // full catalogue. Entries of the same category sit next to each other, and that order
            // comes directly from the order of this initializer.
            return new List<NotificationTypeInfo>
            {
                new NotificationTypeInfo
                {
                    // Every entry has the same shape. CategoryId is the untranslated
                    // NotificationCategory value used for grouping, CategoryName and Name are
                    // translated display text, and Id is the fixed key that identifies the type in
                    // every language. The Id prefix does not always match the category: the item.*
                    // and user.* types are all under Users. Name keys can also differ from the Id
                    // wording; for example, livetv.timercreated is labelled with
                    // RecordingScheduled. Changing an Id literal changes the key seen by callers,
                    // while changing a localization key only changes the displayed text.
                    CategoryId = NotificationCategory.System,
                    CategoryName = _localizationManager.GetLocalizedString("Server", lang),
                    Name = _localizationManager.GetLocalizedString("ServerRestartRequired", lang),
                    Id = "system.serverrestartrequired"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.System,
                    CategoryName = _localizationManager.GetLocalizedString("Server", lang),
                    Name = _localizationManager.GetLocalizedString("ServerUpdateAvailable", lang),
                    Id = "system.updateavailable"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.Library,
                    CategoryName = _localizationManager.GetLocalizedString("Library", lang),
                    Name = _localizationManager.GetLocalizedString("HeaderNewMediaAdded", lang),
                    Id = "library.new"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.Playback,
                    CategoryName = _localizationManager.GetLocalizedString("Playback", lang),
                    Name = _localizationManager.GetLocalizedString("Start", lang),
                    Id = "playback.start"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.Playback,
                    CategoryName = _localizationManager.GetLocalizedString("Playback", lang),
                    Name = _localizationManager.GetLocalizedString("Pause", lang),
                    Id = "playback.pause"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.Playback,
                    CategoryName = _localizationManager.GetLocalizedString("Playback", lang),
                    Name = _localizationManager.GetLocalizedString("Unpause", lang),
                    Id = "playback.unpause"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.Playback,
                    CategoryName = _localizationManager.GetLocalizedString("Playback", lang),
                    Name = _localizationManager.GetLocalizedString("Stop", lang),
                    Id = "playback.stop"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.Users,
                    CategoryName = _localizationManager.GetLocalizedString("Users", lang),
                    Name = _localizationManager.GetLocalizedString("HeaderAddToFavorites", lang),
                    Id = "item.rate"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.Users,
                    CategoryName = _localizationManager.GetLocalizedString("Users", lang),
                    Name = _localizationManager.GetLocalizedString("HeaderRemoveFromFavorites", lang),
                    Id = "item.unrate"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.Users,
                    CategoryName = _localizationManager.GetLocalizedString("Users", lang),
                    Name = _localizationManager.GetLocalizedString("HeaderMarkPlayed", lang),
                    Id = "item.markplayed"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.Users,
                    CategoryName = _localizationManager.GetLocalizedString("Users", lang),
                    Name = _localizationManager.GetLocalizedString("HeaderMarkUnplayed", lang),
                    Id = "item.markunplayed"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.Users,
                    CategoryName = _localizationManager.GetLocalizedString("Users", lang),
                    Name = _localizationManager.GetLocalizedString("UserAuthenticated", lang),
                    Id = "user.authenticated"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.Users,
                    CategoryName = _localizationManager.GetLocalizedString("Users", lang),
                    Name = _localizationManager.GetLocalizedString("UserAuthenticationFailed", lang),
                    Id = "user.authenticationfailed"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.Users,
                    CategoryName = _localizationManager.GetLocalizedString("Users", lang),
                    Name = _localizationManager.GetLocalizedString("UserCreated", lang),
                    Id = "user.created"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.Users,
                    CategoryName = _localizationManager.GetLocalizedString("Users", lang),
                    Name = _localizationManager.GetLocalizedString("UserDeleted", lang),
                    Id = "user.deleted"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.Users,
                    CategoryName = _localizationManager.GetLocalizedString("Users", lang),
                    Name = _localizationManager.GetLocalizedString("PasswordChanged", lang),
                    Id = "user.passwordchanged"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.Devices,
                    CategoryName = _localizationManager.GetLocalizedString("Devices", lang),
                    Name = _localizationManager.GetLocalizedString("CameraImageUploaded", lang),
                    Id = "devices.cameraimageuploaded"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.Plugins,
                    CategoryName = _localizationManager.GetLocalizedString("Plugins", lang),
                    Name = _localizationManager.GetLocalizedString("PluginInstalled", lang),
                    Id = "plugins.plugininstalled"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.Plugins,
                    CategoryName = _localizationManager.GetLocalizedString("Plugins", lang),
                    Name = _localizationManager.GetLocalizedString("PluginUninstalled", lang),
                    Id = "plugins.pluginuninstalled"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.Plugins,
                    CategoryName = _localizationManager.GetLocalizedString("Plugins", lang),
                    Name = _localizationManager.GetLocalizedString("PluginUpdated", lang),
                    Id = "plugins.pluginupdated"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.LiveTV,
                    CategoryName = _localizationManager.GetLocalizedString("LiveTV", lang),
                    Name = _localizationManager.GetLocalizedString("RecordingScheduled", lang),
                    Id = "livetv.timercreated"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.LiveTV,
                    CategoryName = _localizationManager.GetLocalizedString("LiveTV", lang),
                    Name = _localizationManager.GetLocalizedString("RecordingCancelled", lang),
                    Id = "livetv.timercancelled"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.LiveTV,
                    CategoryName = _localizationManager.GetLocalizedString("LiveTV", lang),
                    Name = _localizationManager.GetLocalizedString("SeriesRecordingScheduled", lang),
                    Id = "livetv.seriestimercreated"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.LiveTV,
                    CategoryName = _localizationManager.GetLocalizedString("LiveTV", lang),
                    Name = _localizationManager.GetLocalizedString("SeriesRecordingCancelled", lang),
                    Id = "livetv.seriestimercancelled"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.LiveTV,
                    CategoryName = _localizationManager.GetLocalizedString("LiveTV", lang),
                    Name = _localizationManager.GetLocalizedString("RecordingStarted", lang),
                    Id = "livetv.recordingstarted"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.LiveTV,
                    CategoryName = _localizationManager.GetLocalizedString("LiveTV", lang),
                    Name = _localizationManager.GetLocalizedString("RecordingEnded", lang),
                    Id = "livetv.recordingended"
                },
                new NotificationTypeInfo
                {
                    CategoryId = NotificationCategory.External,
                    CategoryName = _localizationManager.GetLocalizedString("External", lang),
                    Name = _localizationManager.GetLocalizedString("ExternalNotificationUsingServerAPI", lang),
                    Id = "external.externalnotification"
                }
            };
        }
    }
}
