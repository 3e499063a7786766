using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Services;

namespace Emby.Server.MediaEncoding.Api.Hls
{
    /// <summary>
    /// The master playlist of an HLS transcode: one variant, main.m3u8 with the same query, and the
    /// subtitle renditions delivered through HLS.
    /// </summary>
    [Route("/Videos/{Id}/master.m3u8", "GET", Summary = "Gets a video stream using HTTP live streaming.")]
    [Route("/Audio/{Id}/master.m3u8", "GET", Summary = "Gets an audio stream using HTTP live streaming.")]
    [Authenticated]
    public sealed class GetMasterHlsStream : StreamRequest
    {
    }
}
