// Stand-in for the server core: a live TV channel of the library. Its Path is its media source: a stream URL (an HTTP
// transport stream or HLS playlist), or the file of a recording that is still being written.
using MediaBrowser.Controller.Entities;

namespace MediaBrowser.Controller.LiveTv
{
    public class TvChannel : BaseItem
    {
        /// <summary>Whether the channel's source is a recording file rather than a stream URL.</summary>
        public bool IsRecordingSource => Path != null && !Path.Contains("://");
    }
}
