/*
 * Holds one outgoing notification as settable properties with no logic: event, title, description,
 * link, time, server and the matched configuration, plus DTOs for the user, item, session,
 * playback, recording, device, package or plugin involved.
 */
using System;
using System.Text.Json.Serialization;
using System.Threading;
using MediaBrowser.Model.Devices;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.LiveTv;
using MediaBrowser.Model.Plugins;
using MediaBrowser.Model.Session;
using MediaBrowser.Model.Updates;

namespace Emby.Notifications
{
    /// <summary>
    /// One notification for one configuration of one notifier, with its entities turned into DTOs; this is what
    /// a notifier sends.
    /// </summary>
    public class InternalNotificationRequest
    {
        public string Event { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string Url { get; set; }

        /// <summary>
        /// DateTimeOffset keeps the offset along with the moment.
        /// </summary>
        public DateTimeOffset Date { get; set; }

        public NotificationServerInfo Server { get; set; }

        public NotificationInfo Configuration { get; set; }

        public NotificationUserDto User { get; set; }

        public BaseItemDto Item { get; set; }

        public BaseItemDto ProgramInfo { get; set; }

        public NotificationSessionInfo Session { get; set; }

        public NotificationPlaybackInfo PlaybackInfo { get; set; }

        public TranscodingInfo TranscodingInfo { get; set; }

        public TimerInfoDto TimerInfo { get; set; }

        public SeriesTimerInfoDto SeriesTimerInfo { get; set; }

        public NotificationRecordingInfo RecordingInfo { get; set; }

        public DeviceInfo DeviceInfo { get; set; }

        public PackageVersionInfo PackageVersionInfo { get; set; }

        public PluginInfo PluginInfo { get; set; }

        /// <summary>
        /// System.Text.Json skips the token, so a serialized request holds only data and the token
        /// stays with the in-process send.
        /// </summary>
        [JsonIgnore]
        public CancellationToken CancellationToken { get; set; }
    }
}
