/*
 * Carries the identifiers of a single HLS segment request: item, playlist, play session, segment
 * and container.
 */
namespace Emby.Server.MediaEncoding.Api.Hls
{
    public class BaseSegmentRequest
    {
        public string SegmentContainer { get; set; }

        public string SegmentId { get; set; }

        public string Id { get; set; }

        public string PlaylistId { get; set; }

        public string PlaySessionId { get; set; }
    }
}
