/*
 * Most properties are optional context, and which ones are set depends on the event being
 * reported. Title, Description and Url are plain text, while the other properties carry the server
 * objects involved.
 */
using System;
using System.Threading;
using MediaBrowser.Common.Plugins;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.LiveTv;
using MediaBrowser.Controller.Session;
using MediaBrowser.Model.Devices;
using MediaBrowser.Model.Updates;

namespace Emby.Notifications
{
    /// <summary>
    /// An event to notify of, as the manager's event handlers and outside callers hand it to SendNotification.
    /// </summary>
    public class NotificationRequest
    {
        public string EventId { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string Url { get; set; }

        /// <summary>
        /// Defaults to the current UTC time when the object is created, not when it is sent.
        /// </summary>
        public DateTimeOffset Date { get; set; } = DateTimeOffset.UtcNow;

        /// <summary>
        /// The default value is CancellationToken.None, which never cancels.
        /// </summary>
        public CancellationToken CancellationToken { get; set; }

        public User User { get; set; }

        public BaseItem Item { get; set; }

        public BaseItem ProgramInfo { get; set; }

        public SessionInfo Session { get; set; }

        public NotificationPlaybackInfo PlaybackInfo { get; set; }

        public TimerInfo TimerInfo { get; set; }

        public SeriesTimerInfo SeriesTimerInfo { get; set; }

        public NotificationRecordingInfo RecordingInfo { get; set; }

        public DeviceInfo DeviceInfo { get; set; }

        public PackageVersionInfo PackageVersionInfo { get; set; }

        public IPlugin Plugin { get; set; }
    }
}
