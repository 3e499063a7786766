/*
 * Binds GET and HEAD segment requests for video or audio to the segment fields inherited from
 * BaseSegmentRequest.
 */
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Services;

namespace Emby.Server.MediaEncoding.Api.Hls
{
    [Route("/Videos/{Id}/hls1/{PlaylistId}/{SegmentId}.{SegmentContainer}", "GET")]
    [Route("/Videos/{Id}/hls1/{PlaylistId}/{SegmentId}.{SegmentContainer}", "HEAD")]
    [Route("/Audio/{Id}/hls1/{PlaylistId}/{SegmentId}.{SegmentContainer}", "GET")]
    [Route("/Audio/{Id}/hls1/{PlaylistId}/{SegmentId}.{SegmentContainer}", "HEAD")]
    [Unauthenticated]
    public class GetHlsSegment : BaseSegmentRequest
    {
        /// <summary>
        /// Has no placeholder in any of the four route templates.
        /// </summary>
        public int CurrentSubtitleStreamIndex { get; set; }
    }
}
