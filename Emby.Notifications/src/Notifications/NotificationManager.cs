/*
 * Turns server events into notifications. Handlers on the app host and on the installation,
 * session, user, user-data, library, live TV and device managers each build a NotificationRequest
 * with an event id such as "playback.start". SendNotification passes that request to every
 * exported notifier whose configured notifications list the id. For each matching configuration,
 * the private overload applies that configuration's user and library filters, converts the
 * request's item, program, timers and plugin into DTOs once, and hands a per-configuration
 * InternalNotificationRequest to NotificationQueueManager. Nothing is sent until Run has filled
 * the notifier and type-factory arrays and the server info that every queued request carries.
 * GetNotificationCategories and GetNotificationTypes expose the catalogue of event types from the
 * exported factories, sorted by a fixed category order.
 */
using System;
using System.Linq;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Common.Net;
using MediaBrowser.Common.Plugins;
using MediaBrowser.Common.Security;
using MediaBrowser.Common.Updates;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Authentication;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Devices;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.LiveTv;
using MediaBrowser.Controller.Plugins;
using MediaBrowser.Controller.Session;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.Globalization;
using MediaBrowser.Model.LiveTv;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Plugins;
using MediaBrowser.Model.Session;
using MediaBrowser.Model.Updates;

namespace Emby.Notifications
{
    public partial class NotificationManager : IServerEntryPoint, IDisposable
    {
        private readonly IInstallationManager _installationManager;
        private readonly IUserManager _userManager;
        private readonly ILogger _logger;
        private readonly ISessionManager _sessionManager;
        private readonly IServerApplicationHost _appHost;
        private readonly IConfigurationManager _config;
        private readonly ILibraryManager _libraryManager;
        private IHttpClient _httpClient;
        private ISecurityManager _securityManager;
        private IUserDataManager _userDataManager;
        private ILiveTvManager _liveTvManager;
        private IDeviceManager _deviceManager;
        private IDtoService _dtoService;
        private ILocalizationManager _localizationManager;
        /// <summary>
        /// Built once by Run from the host's system id, friendly name and version, and attached by
        /// reference to every queued request; it stays null until Run has executed.
        /// </summary>
        private NotificationServerInfo _serverInfo;

        /// <summary>
        /// Set by the constructor to the instance being built, so the most recently constructed
        /// manager is the one reachable statically.
        /// </summary>
        public static NotificationManager Current;

        /// <summary>
        /// Created in the constructor with this manager's logger and security manager. Every
        /// outgoing notification ends in its QueueNotification call rather than going to a notifier
        /// directly.
        /// </summary>
        public NotificationQueueManager NotificationQueueManager { get; private set; }

        /// <summary>
        /// Both start empty, so SendNotification and GetNotificationTypes do nothing, rather than
        /// fail, until Run replaces them with the host's exports.
        /// </summary>
        private INotifier[] Notifiers = Array.Empty<INotifier>();
        private INotificationTypeFactory[] NotificationTypeFactories = Array.Empty<INotificationTypeFactory>();

        /// <summary>
        /// Resolves every dependency from the host up front. The IConfigurationManager field
        /// receives the IServerConfigurationManager instance, and the logger is named after the
        /// runtime type.
        /// </summary>
        public NotificationManager(IServerApplicationHost appHost)
        {
            Current = this;

            _installationManager = appHost.Resolve<IInstallationManager>();
            _userManager = appHost.Resolve<IUserManager>();
            _libraryManager = appHost.Resolve<ILibraryManager>();
            _sessionManager = appHost.Resolve<ISessionManager>();
            _appHost = appHost;
            _config = appHost.Resolve<IServerConfigurationManager>();
            _httpClient = appHost.Resolve<IHttpClient>();
            _securityManager = appHost.Resolve<ISecurityManager>();
            _logger = appHost.Resolve<ILogManager>().GetLogger(GetType().Name);
            _userDataManager = appHost.Resolve<IUserDataManager>();
            _dtoService = appHost.Resolve<IDtoService>();
            _liveTvManager = appHost.Resolve<ILiveTvManager>();
            _deviceManager = appHost.Resolve<IDeviceManager>();
            _localizationManager = appHost.Resolve<ILocalizationManager>();
            NotificationQueueManager = new NotificationQueueManager(_logger, _securityManager);
        }

        /// <summary>
        /// Captures the server identity and the host's INotifier and INotificationTypeFactory
        /// exports, logs each notifier's name, then calls Start. The arrays are assigned only here,
        /// so later SendNotification calls use the set captured at this point.
        /// </summary>
        public void Run()
        {
            _serverInfo = new NotificationServerInfo
            {
                Id = _appHost.SystemId,
                Name = _appHost.FriendlyName,
                Version = _appHost.ApplicationVersion.ToString()
            };

            Notifiers = _appHost.GetExports<INotifier>().ToArray();
            NotificationTypeFactories = _appHost.GetExports<INotificationTypeFactory>().ToArray();

            foreach (var notifier in Notifiers)
            {
                _logger.Info("Registering event nofitier {0}", notifier.Name);
            }

            Start();
        }

        /// <summary>
        /// Groups the notification types by CategoryId, ignoring case, so "Library" and "library"
        /// share one category whose Id is the key of the first type seen. Each category's Name is
        /// the first non-empty CategoryName among its events, or null if none has one. Categories
        /// are sorted by GetCategoryOrder and then by Name. For example, System (rank 0) comes
        /// before Library (rank 1), and two unknown categories, both ranked 8, fall back to name
        /// order.
        /// </summary>
        public NotificationCategoryInfo[] GetNotificationCategories(string language)
        {
            NotificationCategoryInfo[] categoryInfos = GetNotificationTypes(language)
              .GroupBy(e => e.CategoryId, StringComparer.OrdinalIgnoreCase)
              .ToList()
              .Select(i => new NotificationCategoryInfo
              {
                  Events = i.ToArray(),
                  Id = i.Key
              })
              .ToArray();

            foreach (var i in categoryInfos)
            {
                i.Name = i.Events.Select(e => e.CategoryName)
                    .FirstOrDefault(e => !string.IsNullOrEmpty(e));
            }

            return categoryInfos
                .OrderBy(GetCategoryOrder)
                .ThenBy(i => i.Name)
                .ToArray();
        }

        /// <summary>
        /// Flattens every factory's types for the given language and sorts them by category rank.
        /// OrderBy is stable, so types in the same category keep the order their factories returned
        /// them in. With no factories exported, the result is an empty array.
        /// </summary>
        public NotificationTypeInfo[] GetNotificationTypes(string language)
        {
            return NotificationTypeFactories.SelectMany(i => i.GetNotificationTypes(language))
                .OrderBy(GetCategoryOrder)
                .ToArray();
        }

        private int GetCategoryOrder(NotificationCategoryInfo notificationCategoryInfo)
        {
            return GetCategoryOrder(notificationCategoryInfo.Id);
        }

        private int GetCategoryOrder(NotificationTypeInfo notificationTypeInfo)
        {
            return GetCategoryOrder(notificationTypeInfo.CategoryId);
        }

        /// <summary>
        /// Ranks a category id by comparing it, ignoring case, with the known categories in a fixed
        /// order: System 0, Library 1, Playback 2, Users 3, Devices 4, Plugins 5, LiveTV 6,
        /// External 7. Any other id falls through to 8, so unknown categories sort after all known
        /// ones; for example "playback" returns 2 and "custom" returns 8.
        /// </summary>
        private int GetCategoryOrder(string categoryId)
        {
            var index = 0;

            if (string.Equals(categoryId, NotificationCategory.System, StringComparison.OrdinalIgnoreCase))
            {
                return index;
            }
            index++;

            if (string.Equals(categoryId, NotificationCategory.Library, StringComparison.OrdinalIgnoreCase))
            {
                return index;
            }
            index++;

            if (string.Equals(categoryId, NotificationCategory.Playback, StringComparison.OrdinalIgnoreCase))
            {
                return index;
            }
            index++;

            if (string.Equals(categoryId, NotificationCategory.Users, StringComparison.OrdinalIgnoreCase))
            {
                return index;
            }
            index++;

            if (string.Equals(categoryId, NotificationCategory.Devices, StringComparison.OrdinalIgnoreCase))
            {
                return index;
            }
            index++;

            if (string.Equals(categoryId, NotificationCategory.Plugins, StringComparison.OrdinalIgnoreCase))
            {
                return index;
            }
            index++;

            if (string.Equals(categoryId, NotificationCategory.LiveTV, StringComparison.OrdinalIgnoreCase))
            {
                return index;
            }
            index++;

            if (string.Equals(categoryId, NotificationCategory.External, StringComparison.OrdinalIgnoreCase))
            {
                return index;
            }
            index++;

            return index;
        }

        /// <summary>
        /// Detaches the server event handlers. Dispose does only this, so disposing stops
        /// event-driven notifications while SendNotification itself stays callable.
        /// </summary>
        public void Stop()
        {
            RemoveEventListeners();
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// Shared by every item and program DTO built in SendNotification: user data off, an image
        /// type limit of 1, no current-program or recording extras, and AutoExcludeExternalId set.
        /// </summary>
        private readonly MediaBrowser.Controller.Dto.DtoOptions _dtoOptions = new MediaBrowser.Controller.Dto.DtoOptions()
        {
            EnableUserData = false,
            ImageTypeLimit = 1,
            AddCurrentProgram = false,
            AddProgramRecordingInfo = false,
            AutoExcludeExternalId = true
        };

        /// <summary>
        /// Subscribes one handler per server event. RemoveEventListeners has to unsubscribe the
        /// same set, so any handler added here needs a matching removal there, or it keeps firing
        /// after Stop.
        /// </summary>
        private void AddEventListeners()
        {
            _appHost.HasPendingRestartChanged += _appHost_HasPendingRestartChanged;
            _appHost.HasUpdateAvailableChanged += _appHost_HasUpdateAvailableChanged;
            _installationManager.PluginInstalled += _installationManager_PluginInstalled;
            _installationManager.PluginUninstalled += _installationManager_PluginUninstalled;
            _installationManager.PluginUpdated += _installationManager_PluginUpdated;
            _sessionManager.PlaybackStart += _sessionManager_PlaybackStart;
            _sessionManager.PlaybackProgress += _sessionManager_PlaybackProgress;
            _sessionManager.PlaybackStopped += _sessionManager_PlaybackStopped;
            _sessionManager.AuthenticationFailed += _sessionManager_AuthenticationFailed;
            _sessionManager.AuthenticationSucceeded += _sessionManager_AuthenticationSucceeded;
            _userManager.UserCreated += _userManager_UserCreated;
            _userManager.UserPasswordChanged += _userManager_UserPasswordChanged;
            _userManager.UserDeleted += _userManager_UserDeleted;
            _userDataManager.UserDataSaved += _userDataManager_UserDataSaved;

            _libraryManager.ItemAdded += _libraryManager_ItemAdded;

            _liveTvManager.SeriesTimerCreated += _liveTvManager_SeriesTimerCreated;
            _liveTvManager.SeriesTimerCancelled += _liveTvManager_SeriesTimerCancelled;
            _liveTvManager.TimerCreated += _liveTvManager_TimerCreated;
            _liveTvManager.TimerCancelled += _liveTvManager_TimerCancelled;
            _liveTvManager.RecordingStarted += _liveTvManager_RecordingStarted;
            _liveTvManager.RecordingEnded += _liveTvManager_RecordingEnded;

            _deviceManager.CameraImageUploaded += _deviceManager_CameraImageUploaded;
        }

        /// <summary>
        /// The title is formatted with the server's friendly name and the uploading device's name.
        /// The uploaded file's name becomes the description, and the device travels on as
        /// DeviceInfo.
        /// </summary>
        private void _deviceManager_CameraImageUploaded(object sender, GenericEventArgs<CameraImageUploadInfo> e)
        {
            var eventArgs = e.Argument;
            SendNotification(new NotificationRequest
            {
                Title = string.Format(_localizationManager.GetLocalizedString("CameraImageUploadedToFrom"), _appHost.FriendlyName, e.Argument.Device.Name),
                EventId = "devices.cameraimageuploaded",
                DeviceInfo = eventArgs.Device,
                Description = e.Argument.FileInfo.Name
            });
        }

        /// <summary>
        /// Decides whether a newly added item earns a "library.new" notification. It returns true
        /// only for an item that is not a folder, not virtual, not an IItemByName, has a path
        /// protocol, has no owner, has no ExtraType and has no ExternalId. Each check returns false
        /// at the first rule that fails, so the order affects cost but not the result.
        /// </summary>
        private bool FilterItem(BaseItem item)
        {
            if (item.IsFolder)
            {
                return false;
            }
            if (item.IsVirtualItem)
            {
                return false;
            }
            if (item is IItemByName)
            {
                return false;
            }
            if (!item.HasPathProtocol)
            {
                return false;
            }
            // OwnerId is compared with its type's default value, so only items with no owner pass.
            if (!item.OwnerId.Equals(default))
            {
                return false;
            }
            if (item.ExtraType != null)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(item.ExternalId))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Items rejected by FilterItem are dropped before any localisation or formatting work. The
        /// title uses the item's standalone display name and the server name, and the item's
        /// Overview becomes the description.
        /// </summary>
        private void _libraryManager_ItemAdded(object sender, ItemChangeEventArgs e)
        {
            if (!FilterItem(e.Item))
            {
                return;
            }

            var item = e.Item;

            SendNotification(new NotificationRequest
            {
                EventId = "library.new",
                Item = item,
                Title = string.Format(_localizationManager.GetLocalizedString("NewMediaOnServerName"), item.GetStandaloneDisplayName(), _appHost.FriendlyName),
                Description = item.Overview
            });
        }

        /// <summary>
        /// These requests carry no title or description, so the private SendNotification falls back
        /// to the lowercased event id as the title.
        /// </summary>
        private void _userDataManager_UserDataSaved(object sender, UserDataSaveEventArgs e)
        {
            string eventId;

            // Only played-state toggles and favourite changes are reported. Every other save reason
            // is ignored.
            if (e.SaveReason == UserDataSaveReason.TogglePlayed)
            {
                // The saved Played flag decides the direction: true gives item.markplayed, false
                // gives item.markunplayed.
                if (e.UserData.Played)
                {
                    eventId = "item.markplayed";
                }
                else
                {
                    eventId = "item.markunplayed";
                }
            }
            else if (e.SaveReason == UserDataSaveReason.UpdateUserRating)
            {
                // Adding to and removing from favourites are two types of the catalogue.
                if (e.UserData.IsFavorite)
                {
                    eventId = "item.rate";
                }
                else
                {
                    eventId = "item.unrate";
                }
            }
            else
            {
                return;
            }

            var user = e.User;
            var item = e.Item;

            SendNotification(new NotificationRequest
            {
                EventId = eventId,
                User = user,
                Item = item
            });
        }

        /// <summary>
        /// Mirrors AddEventListeners, detaching the same handlers from the same sources.
        /// </summary>
        private void RemoveEventListeners()
        {
            _appHost.HasPendingRestartChanged -= _appHost_HasPendingRestartChanged;
            _appHost.HasUpdateAvailableChanged -= _appHost_HasUpdateAvailableChanged;
            _installationManager.PluginInstalled -= _installationManager_PluginInstalled;
            _installationManager.PluginUninstalled -= _installationManager_PluginUninstalled;
            _installationManager.PluginUpdated -= _installationManager_PluginUpdated;
            _sessionManager.PlaybackStart -= _sessionManager_PlaybackStart;
            _sessionManager.PlaybackProgress -= _sessionManager_PlaybackProgress;
            _sessionManager.PlaybackStopped -= _sessionManager_PlaybackStopped;
            _sessionManager.AuthenticationFailed -= _sessionManager_AuthenticationFailed;
            _sessionManager.AuthenticationSucceeded -= _sessionManager_AuthenticationSucceeded;
            _userManager.UserCreated -= _userManager_UserCreated;
            _userManager.UserPasswordChanged -= _userManager_UserPasswordChanged;
            _userManager.UserDeleted -= _userManager_UserDeleted;

            _userDataManager.UserDataSaved -= _userDataManager_UserDataSaved;

            _libraryManager.ItemAdded -= _libraryManager_ItemAdded;

            _liveTvManager.SeriesTimerCreated -= _liveTvManager_SeriesTimerCreated;
            _liveTvManager.SeriesTimerCancelled -= _liveTvManager_SeriesTimerCancelled;
            _liveTvManager.TimerCreated -= _liveTvManager_TimerCreated;
            _liveTvManager.TimerCancelled -= _liveTvManager_TimerCancelled;
            _liveTvManager.RecordingStarted -= _liveTvManager_RecordingStarted;
            _liveTvManager.RecordingEnded -= _liveTvManager_RecordingEnded;
            _deviceManager.CameraImageUploaded -= _deviceManager_CameraImageUploaded;
        }

        /// <summary>
        /// Wraps the notifier's own configuration lookup. An exception from one notifier is logged
        /// and treated as having no configurations, so SendNotification goes on to the remaining
        /// notifiers.
        /// </summary>
        private NotificationInfo[] GetConfiguredNotifications(INotifier notifier)
        {
            try
            {
                return notifier.GetConfiguredNotifications();
            }
            catch (Exception ex)
            {
                _logger.ErrorException("Error in GetConfiguredNotifications", ex);
                return Array.Empty<NotificationInfo>();
            }
        }

        /// <summary>
        /// Keeps only configurations whose EventIds include the event id, ignoring case; for
        /// example, a configuration listing "Playback.Start" matches a "playback.start" request.
        /// Configurations are requested from the notifier on every call rather than held here.
        /// </summary>
        private NotificationInfo[] GetConfiguredNotifications(INotifier notifier, string eventId)
        {
            return GetConfiguredNotifications(notifier).Where(i => i.EventIds.Contains(eventId, StringComparer.OrdinalIgnoreCase)).ToArray();
        }

        /// <summary>
        /// Live TV event ids keep mixed case. Matching against configurations ignores case, and the
        /// id is lowercased before queuing. The timer's name is the description, and the program is
        /// set as ProgramInfo and later handed to GetTimerInfoDto as well.
        /// </summary>
        private void _liveTvManager_TimerCancelled(object sender, GenericEventArgs<TimerEventInfo> e)
        {
            var info = e.Argument;

            SendNotification(new NotificationRequest
            {
                EventId = "livetv.TimerCancelled",
                ProgramInfo = info.Program,
                TimerInfo = info.Timer,
                Title = _localizationManager.GetLocalizedString("RecordingCancelled"),
                Description = info.Timer.Name
            });
        }

        /// <summary>
        /// info.Timer is dereferenced for its Name while the request is built, so a null timer
        /// would throw here.
        /// </summary>
        private void _liveTvManager_TimerCreated(object sender, GenericEventArgs<TimerEventInfo> e)
        {
            var info = e.Argument;

            SendNotification(new NotificationRequest
            {
                EventId = "livetv.TimerCreated",
                ProgramInfo = info.Program,
                TimerInfo = info.Timer,
                Title = _localizationManager.GetLocalizedString("RecordingScheduled"),
                Description = info.Timer.Name
            });
        }

        /// <summary>
        /// Wraps the recording's path and status in a NotificationRecordingInfo, which
        /// SendNotification passes through unchanged, and repeats the path as the description.
        /// </summary>
        private void _liveTvManager_RecordingEnded(object sender, GenericEventArgs<ActiveRecordingInfo> e)
        {
            var eventArgs = e.Argument;

            SendNotification(new NotificationRequest
            {
                EventId = "livetv.RecordingEnded",
                ProgramInfo = eventArgs.Program,
                TimerInfo = eventArgs.Timer,
                RecordingInfo = new NotificationRecordingInfo
                {
                    Path = eventArgs.Path,
                    Status = eventArgs.RecordingStatus
                },
                Title = _localizationManager.GetLocalizedString("RecordingEnded"),
                Description = eventArgs.Path
            });
        }

        /// <summary>
        /// Same shape as RecordingEnded; only the event id and the title differ.
        /// </summary>
        private void _liveTvManager_RecordingStarted(object sender, GenericEventArgs<ActiveRecordingInfo> e)
        {
            var eventArgs = e.Argument;

            SendNotification(new NotificationRequest
            {
                EventId = "livetv.RecordingStarted",
                ProgramInfo = eventArgs.Program,
                TimerInfo = eventArgs.Timer,
                RecordingInfo = new NotificationRecordingInfo
                {
                    Path = eventArgs.Path,
                    Status = eventArgs.RecordingStatus
                },
                Title = _localizationManager.GetLocalizedString("RecordingStarted"),
                Description = eventArgs.Path
            });
        }

        /// <summary>
        /// Series timer events carry no program, so only SeriesTimerInfo is set, and
        /// SendNotification builds its DTO through GetSeriesTimerInfoDto.
        /// </summary>
        private void _liveTvManager_SeriesTimerCancelled(object sender, GenericEventArgs<SeriesTimerEventInfo> e)
        {
            var info = e.Argument;

            SendNotification(new NotificationRequest
            {
                EventId = "livetv.SeriesTimerCancelled",
                SeriesTimerInfo = info.SeriesTimer,
                Title = _localizationManager.GetLocalizedString("SeriesRecordingCancelled"),
                Description = info.SeriesTimer.Name
            });
        }

        private void _liveTvManager_SeriesTimerCreated(object sender, GenericEventArgs<SeriesTimerEventInfo> e)
        {
            var info = e.Argument;

            SendNotification(new NotificationRequest
            {
                EventId = "livetv.SeriesTimerCreated",
                SeriesTimerInfo = info.SeriesTimer,
                Title = _localizationManager.GetLocalizedString("SeriesRecordingScheduled"),
                Description = info.SeriesTimer.Name
            });
        }

        /// <summary>
        /// Returns early when there is no item, when the item is theme media, or when there are no
        /// users. One request is sent per user, all sharing one NotificationPlaybackInfo with the
        /// stop position and the completion flag. For example, two users in one session produce two
        /// playback.stop requests, and each is checked separately against the per-configuration
        /// user lists.
        /// </summary>
        private void _sessionManager_PlaybackStopped(object sender, PlaybackStopEventArgs e)
        {
            var item = e.Item;

            if (e.Item == null)
            {
                return;
            }

            if (e.Item != null && e.Item.IsThemeMedia)
            {
                return;
            }

            // Users is materialised once, so the emptiness check and the loop see the same
            // sequence.
            var users = e.Users.ToArray();

            if (users.Length == 0)
            {
                return;
            }
            var session = e.Session;

            var playbackInfo = new NotificationPlaybackInfo(session)
            {
                PositionTicks = e.PlaybackPositionTicks,
                PlayedToCompletion = e.PlayedToCompletion
            };

            foreach (var user in users)
            {
                SendNotification(new NotificationRequest
                {
                    Title = string.Format(_localizationManager.GetLocalizedString("UserStoppedPlayingItemWithValues"), user.Name, item.GetStandaloneDisplayName(), e.DeviceName),
                    EventId = "playback.stop",
                    User = user,
                    Item = item,
                    Session = session,
                    PlaybackInfo = playbackInfo
                });
            }
        }

        /// <summary>
        /// Uses the same guards as PlaybackStopped; here the playback info holds only the start
        /// position.
        /// </summary>
        private void _sessionManager_PlaybackStart(object sender, PlaybackProgressEventArgs e)
        {
            var item = e.Item;

            if (item == null)
            {
                return;
            }

            if (e.Item != null && e.Item.IsThemeMedia)
            {
                return;
            }

            var users = e.Users.ToArray();

            if (users.Length == 0)
            {
                return;
            }
            var session = e.Session;

            var playbackInfo = new NotificationPlaybackInfo(session)
            {
                PositionTicks = e.PlaybackPositionTicks
            };

            foreach (var user in users)
            {
                SendNotification(new NotificationRequest
                {
                    Title = string.Format(_localizationManager.GetLocalizedString("UserStartedPlayingItemWithValues"), user.Name, item.GetStandaloneDisplayName(), e.DeviceName),
                    EventId = "playback.start",
                    User = user,
                    Item = item,
                    Session = session,
                    PlaybackInfo = playbackInfo
                });
            }
        }

        /// <summary>
        /// Only pause and unpause become notifications. Other progress reports return after the
        /// item and user checks. These requests have no title, so notifiers receive the event id as
        /// the title.
        /// </summary>
        private void _sessionManager_PlaybackProgress(object sender, PlaybackProgressEventArgs e)
        {
            var item = e.Item;

            if (item == null)
            {
                return;
            }

            if (e.Item != null && e.Item.IsThemeMedia)
            {
                return;
            }

            var users = e.Users.ToArray();

            if (users.Length == 0)
            {
                return;
            }

            string eventId;

            if (e.EventName == ProgressEvent.Pause)
            {
                eventId = "playback.pause";
            }
            else if (e.EventName == ProgressEvent.Unpause)
            {
                eventId = "playback.unpause";
            }
            else
            {
                return;
            }

            var session = e.Session;

            var playbackInfo = new NotificationPlaybackInfo(session)
            {
                PositionTicks = e.PlaybackPositionTicks
            };

            foreach (var user in users)
            {
                SendNotification(new NotificationRequest
                {
                    EventId = eventId,
                    User = user,
                    Item = item,
                    Session = session,
                    PlaybackInfo = playbackInfo
                });
            }
        }

        /// <summary>
        /// Item1 is the plugin and Item2 the package version. The title uses the plugin name, the
        /// version string and the server name, and the package description becomes the description.
        /// </summary>
        private void _installationManager_PluginUpdated(object sender, GenericEventArgs<Tuple<IPlugin, PackageVersionInfo>> e)
        {
            var item = e.Argument.Item1;

            SendNotification(new NotificationRequest
            {
                Title = string.Format(_localizationManager.GetLocalizedString("XUpdatedOnTo"), item.Name, e.Argument.Item2.versionStr, _appHost.FriendlyName),
                Description = e.Argument.Item2.description,
                EventId = "plugins.pluginupdated",
                PackageVersionInfo = e.Argument.Item2,
                Plugin = item
            });
        }

        private void _installationManager_PluginUninstalled(object sender, GenericEventArgs<IPlugin> e)
        {
            SendNotification(new NotificationRequest
            {
                Title = string.Format(_localizationManager.GetLocalizedString("XUninstalledFrom"), e.Argument.Name, _appHost.FriendlyName),
                EventId = "plugins.pluginuninstalled",
                Plugin = e.Argument
            });
        }

        /// <summary>
        /// Only the package is known here, so the title joins its name and version string with a
        /// space, for example "Foo" and "1.2" give "Foo 1.2", and no Plugin is attached.
        /// </summary>
        private void _installationManager_PluginInstalled(object sender, GenericEventArgs<PackageVersionInfo> e)
        {
            var item = e.Argument.name + " " + e.Argument.versionStr;

            SendNotification(new NotificationRequest
            {
                Title = string.Format(_localizationManager.GetLocalizedString("XInstalledOn"), item, _appHost.FriendlyName),
                EventId = "plugins.plugininstalled",
                PackageVersionInfo = e.Argument
            });
        }

        /// <summary>
        /// The flag's new value is not checked, so a change in either direction sends
        /// system.serverrestartrequired.
        /// </summary>
        private void _appHost_HasPendingRestartChanged(object sender, EventArgs e)
        {
            SendNotification(new NotificationRequest
            {
                EventId = "system.serverrestartrequired",
                Title = string.Format(_localizationManager.GetLocalizedString("PleaseRestartServerName"), _appHost.FriendlyName)
            });
        }

        /// <summary>
        /// Sends only when an update is now available and the server cannot update itself. A change
        /// back to no update, or a host that can self-update, sends nothing.
        /// </summary>
        private void _appHost_HasUpdateAvailableChanged(object sender, EventArgs e)
        {
            if (!_appHost.HasUpdateAvailable)
            {
                return;
            }

            if (_appHost.CanSelfUpdate)
            {
                return;
            }

            SendNotification(new NotificationRequest
            {
                EventId = "system.updateavailable",
                Title = string.Format(_localizationManager.GetLocalizedString("NewVersionOfXAvailableForY"), _appHost.Name, _appHost.FriendlyName),
            });
        }

        /// <summary>
        /// Loads the user from the user manager by the authenticated user's id and uses that object
        /// for the title and the request. The description joins the session's device name and
        /// remote end point with a space.
        /// </summary>
        private void _sessionManager_AuthenticationSucceeded(object sender, GenericEventArgs<AuthenticationResult> e)
        {
            var user = _userManager.GetUserById(e.Argument.User.Id);

            SendNotification(new NotificationRequest
            {
                Title = string.Format(_localizationManager.GetLocalizedString("AuthenticationSucceededOn"), user.Name, _appHost.FriendlyName),
                EventId = "user.authenticated",
                Description = e.Argument.SessionInfo.DeviceName + " " + e.Argument.SessionInfo.RemoteEndPoint,
                User = user,
                Session = e.Argument.SessionInfo
            });
        }

        /// <summary>
        /// No User is attached here. A DeviceInfo is built from the request's app name, device name
        /// and app version. If the remote address is null, the description is null, and
        /// string.Format renders it as empty in the title.
        /// </summary>
        private void _sessionManager_AuthenticationFailed(object sender, GenericEventArgs<AuthenticationRequest> e)
        {
            SendNotification(new NotificationRequest
            {
                Title = string.Format(_localizationManager.GetLocalizedString("FailedLoginAttemptFromOn"), e.Argument.Username, e.Argument.RemoteAddress, _appHost.FriendlyName),
                EventId = "user.authenticationfailed",
                Description = e.Argument.RemoteAddress?.ToString(),
                DeviceInfo = new MediaBrowser.Model.Devices.DeviceInfo
                {
                    AppName = e.Argument.App,
                    Name = e.Argument.DeviceName,
                    AppVersion = e.Argument.AppVersion
                }
            });
        }

        /// <summary>
        /// The deleted User is still attached, so configurations limited to specific users can
        /// match it.
        /// </summary>
        private void _userManager_UserDeleted(object sender, GenericEventArgs<User> e)
        {
            SendNotification(new NotificationRequest
            {
                Title = string.Format(_localizationManager.GetLocalizedString("UserNameDeletedFrom"), e.Argument.Name, _appHost.FriendlyName),
                EventId = "user.deleted",
                User = e.Argument
            });
        }

        /// <summary>
        /// The user is attached, so per-configuration user lists decide which subscribers hear
        /// about the change.
        /// </summary>
        private void _userManager_UserPasswordChanged(object sender, GenericEventArgs<User> e)
        {
            SendNotification(new NotificationRequest
            {
                Title = string.Format(_localizationManager.GetLocalizedString("PasswordChangedForOn"), e.Argument.Name, _appHost.FriendlyName),
                EventId = "user.passwordchanged",
                User = e.Argument
            });
        }

        /// <summary>
        /// Same pattern as the other user-manager handlers: formatted title plus the User for
        /// filtering.
        /// </summary>
        private void _userManager_UserCreated(object sender, GenericEventArgs<User> e)
        {
            SendNotification(new NotificationRequest
            {
                Title = string.Format(_localizationManager.GetLocalizedString("UserNameCreatedOn"), e.Argument.Name, _appHost.FriendlyName),
                EventId = "user.created",
                User = e.Argument
            });
        }

        /// <summary>
        /// Entry point for every handler and for external callers. For each notifier, it collects
        /// the configurations subscribed to request.EventId. Notifiers with no matching
        /// configuration are skipped before any DTO is built.
        /// </summary>
        public void SendNotification(NotificationRequest request)
        {
            foreach (var notifier in Notifiers)
            {
                var configurations = GetConfiguredNotifications(notifier, request.EventId);

                if (configurations.Length == 0)
                {
                    continue;
                }

                SendNotification(notifier, configurations, request);
            }
        }

        /// <summary>
        /// Applies each configuration's filters and queues one InternalNotificationRequest per
        /// configuration that passes. DTOs for the item, program, timer, series timer and plugin
        /// are built lazily on the first configuration that needs them and reused for the rest. So
        /// three matching configurations convert the item only once.
        /// </summary>
        private void SendNotification(INotifier notifier, NotificationInfo[] notifications, NotificationRequest request)
        {
            var user = request.User;
            var item = request.Item;
            var session = request.Session;
            var timer = request.TimerInfo;
            var seriesTimer = request.SeriesTimerInfo;

            BaseItemDto itemDto = null;
            BaseItemDto programDto = null;
            TimerInfoDto timerInfoDto = null;
            SeriesTimerInfoDto seriesTimerInfoDto = null;
            PluginInfo pluginInfo = null;

            // Culture-independent lowercasing, so "livetv.TimerCreated" is queued as
            // "livetv.timercreated".
            var eventId = request.EventId.ToLowerInvariant();
            var title = request.Title;

            // A missing or empty title is replaced by the lowercased event id.
            if (string.IsNullOrEmpty(title))
            {
                title = eventId;
            }

            foreach (var notificationInfo in notifications)
            {
                // The user filter applies only when the request has a user; requests without one
                // pass even if the configuration lists users. An empty UserIds list accepts every
                // user. Otherwise the configured ids are converted to internal ids, and the
                // request's user must be among them: ids resolving to 5 and 9 reject a user whose
                // InternalId is 7.
                if (user != null)
                {
                    var userIds = notificationInfo.UserIds.Select(i => _userManager.GetInternalId(i.AsSpan())).ToArray();

                    if (userIds.Length > 0)
                    {
                        if (!userIds.Contains(user.InternalId))
                        {
                            continue;
                        }
                    }
                }
                // When the configuration lists libraries, the item's collection folder ids are
                // formatted with "N", and at least one must equal a configured id, ignoring case.
                // An empty list accepts any library, and requests without an item skip this check.
                if (item != null)
                {
                    if (notificationInfo.LibraryIds.Length > 0)
                    {
                        var libraryIds = _libraryManager.GetCollectionFolders(item)
                            .Select(i => i.Id.ToString("N"))
                            .ToArray();

                        if (!libraryIds.Any(i => Array.Exists(notificationInfo.LibraryIds, element => string.Equals(element, i, StringComparison.OrdinalIgnoreCase))))
                        {
                            continue;
                        }
                    }

                    // Built with the request's user, and only after the library check passes, then
                    // reused for later configurations.
                    if (itemDto == null)
                    {
                        itemDto = _dtoService.GetBaseItemDto(item, _dtoOptions, user);
                    }
                }

                if (request.ProgramInfo != null)
                {
                    if (programDto == null)
                    {
                        programDto = _dtoService.GetBaseItemDto(request.ProgramInfo, _dtoOptions, user);
                    }
                }

                if (timer != null)
                {
                    if (timerInfoDto == null)
                    {
                        // Receives request.ProgramInfo, which is null for timer requests from
                        // callers that set no program.
                        timerInfoDto = _liveTvManager.GetTimerInfoDto(timer, request.ProgramInfo);
                    }
                }

                if (seriesTimer != null)
                {
                    if (seriesTimerInfoDto == null)
                    {
                        seriesTimerInfoDto = _liveTvManager.GetSeriesTimerInfoDto(seriesTimer);
                    }
                }

                if (request.Plugin != null)
                {
                    if (pluginInfo == null)
                    {
                        pluginInfo = request.Plugin.GetPluginInfo();
                    }
                }

                // Each passing configuration gets its own request object carrying that
                // configuration. The DTOs, server info and the playback, recording and device data
                // are shared references, while the session is wrapped in a new
                // NotificationSessionInfo each time.
                var requestCopy = new InternalNotificationRequest
                {
                    Event = eventId,
                    Title = title,
                    Url = request.Url,
                    Date = request.Date,
                    Description = request.Description,
                    Session = session == null ? null : new NotificationSessionInfo(session),
                    Configuration = notificationInfo,
                    Server = _serverInfo,
                    Item = itemDto,
                    ProgramInfo = programDto,
                    PlaybackInfo = request.PlaybackInfo,
                    CancellationToken = request.CancellationToken,
                    TimerInfo = timerInfoDto,
                    SeriesTimerInfo = seriesTimerInfoDto,
                    RecordingInfo = request.RecordingInfo,
                    DeviceInfo = request.DeviceInfo,
                    PackageVersionInfo = request.PackageVersionInfo,
                    PluginInfo = pluginInfo
                };

                // Transcoding details are attached only to playback requests, taken from the
                // session when there is one.
                if (request.PlaybackInfo != null)
                {
                    requestCopy.TranscodingInfo = session?.TranscodingInfo;
                }

                // A new NotificationUserDto is created for each queued request.
                if (user != null)
                {
                    requestCopy.User = new NotificationUserDto(user);
                }

                // Queued rather than sent inline; delivery to the notifier is left to
                // NotificationQueueManager.
                NotificationQueueManager.QueueNotification(notifier, requestCopy);
            }
        }
    }
}
