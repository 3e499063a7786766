using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Services;

namespace Emby.Server.MediaEncoding.Api.Hls
{
    /// <summary>
    /// The variant playlist of an HLS transcode: ffmpeg is started for the play session and its
    /// segments are served at hls1/main/.
    /// </summary>
    [Route("/Videos/{Id}/main.m3u8", "GET", Summary = "Gets a video stream using HTTP live streaming.")]
    [Route("/Audio/{Id}/main.m3u8", "GET", Summary = "Gets an audio stream using HTTP live streaming.")]
    [Authenticated]
    public sealed class GetMainHlsStream : StreamRequest
    {
    }
}
