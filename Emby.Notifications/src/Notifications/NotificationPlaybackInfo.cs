/*
 * Holds the playback state handed to notifiers. The constructor copies the playlist index and
 * length from a session and leaves both null when the session is null. Position and completion are
 * left for callers to set.
 */
using MediaBrowser.Controller.Session;

namespace Emby.Notifications
{
    /// <summary>Where a playback stands, as notifiers send it.</summary>
    public class NotificationPlaybackInfo
    {
        public NotificationPlaybackInfo(SessionInfo session)
        {
            PlaylistIndex = session?.PlaylistIndex;
            PlaylistLength = session?.PlaylistLength;
        }

        public long? PositionTicks { get; set; }

        public bool PlayedToCompletion { get; set; }

        public int? PlaylistIndex { get; set; }

        public int? PlaylistLength { get; set; }
    }
}
