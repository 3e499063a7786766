using MediaBrowser.Controller.MediaEncoding;

namespace Emby.Server.MediaEncoding.Api.Hls
{
    /// <summary>
    /// The stream request of a play session, rebuilt for one of its segments.
    /// </summary>
    public sealed class HlsSegmentStreamRequest : StreamRequest
    {
        public string SegmentId { get; set; }
    }
}
