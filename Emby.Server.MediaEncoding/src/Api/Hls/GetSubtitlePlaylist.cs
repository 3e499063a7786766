/*
 * Exposes the shared subtitle playlist parameters at the authenticated subtitles.m3u8 route for
 * videos.
 */
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Services;

namespace Emby.Server.MediaEncoding.Api.Hls
{
    [Route("/Videos/{Id}/subtitles.m3u8", "GET", Summary = "Gets an HLS subtitle playlist.")]
    [Authenticated]
    public sealed class GetSubtitlePlaylist : BaseGetSubtitlePlaylist
    {
    }
}
