/*
 * Holds the path and status of a live TV recording carried in a notification.
 */
using MediaBrowser.Model.LiveTv;

namespace Emby.Notifications
{
    public class NotificationRecordingInfo
    {
        public string Path { get; set; }

        public RecordingStatus Status { get; set; }
    }
}
