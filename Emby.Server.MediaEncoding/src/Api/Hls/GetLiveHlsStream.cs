using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Services;

namespace Emby.Server.MediaEncoding.Api.Hls
{
    /// <summary>
    /// A live HLS transcode of a library item: ffmpeg is started for the play session and the
    /// playlist it writes is returned.
    /// </summary>
    [Route("/Videos/{Id}/live.m3u8", "GET", Summary = "Gets a video stream using HTTP live streaming.")]
    [Route("/Audio/{Id}/live.m3u8", "GET", Summary = "Gets an audio stream using HTTP live streaming.")]
    [Authenticated]
    public sealed class GetLiveHlsStream : StreamRequest
    {
    }
}
