using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Services;

namespace Emby.Server.MediaEncoding.Api.Hls
{
    /// <summary>
    /// Class GetHlsVideoSegmentLegacy.
    /// </summary>
    [Route("/Videos/{Id}/hls/{PlaylistId}/{SegmentId}.{SegmentContainer}", "GET")]
    [Route("/Audio/{Id}/hls/{PlaylistId}/{SegmentId}.{SegmentContainer}", "GET")]
    [Unauthenticated]
    public sealed class GetHlsVideoSegmentLegacy : BaseSegmentRequest
    {
    }
}
