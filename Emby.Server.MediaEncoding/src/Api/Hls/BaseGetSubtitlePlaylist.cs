/*
 * Holds the request parameters shared by the HLS subtitle playlist endpoints. Path values identify
 * the item, media source, play session, optional live stream and subtitle stream, and query values
 * give segment length and manifest subtitle format. The two sealed derived classes add only their
 * route and authentication attributes.
 */
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Services;

namespace Emby.Server.MediaEncoding.Api.Hls
{
    public class BaseGetSubtitlePlaylist
    {
        [ApiMember(Name = "Id", Description = "Item Id", IsRequired = true, DataType = "string", ParameterType = "path")]
        public string Id { get; set; }

        [ApiMember(Name = "MediaSourceId", Description = "MediaSourceId", IsRequired = true, DataType = "string", ParameterType = "path")]
        public string MediaSourceId { get; set; }

        [ApiMember(Name = "PlaySessionId", Description = "PlaySessionId", IsRequired = true, DataType = "string", ParameterType = "path")]
        public string PlaySessionId { get; set; }

        [ApiMember(Name = "LiveStreamId", Description = "LiveStreamId", IsRequired = false, DataType = "string", ParameterType = "path")]
        public string LiveStreamId { get; set; }

        [ApiMember(Name = "CurrentSubtitleStreamIndex", Description = "The subtitle stream index", IsRequired = true, DataType = "int", ParameterType = "path")]
        public int CurrentSubtitleStreamIndex { get; set; }

        /// <summary>
        /// Documented under the query name SegmentLength, which differs from the property name.
        /// </summary>
        [ApiMember(Name = "SegmentLength", Description = "The subtitle segment length", IsRequired = true, DataType = "int", ParameterType = "query")]
        public int SubtitleSegmentLength { get; set; }

        [ApiMember(Name = "ManifestSubtitles", Description = "The subtitle segment format", IsRequired = true, DataType = "int", ParameterType = "query")]
        public string ManifestSubtitles { get; set; }

        /// <summary>
        /// Has no ApiMember attribute and is false unless set.
        /// </summary>
        public bool FillEmptySubtitleSegments { get; set; } = false;

        /// <summary>
        /// Starts from the shared StreamRequest.DefaultVttTimestampMap constant rather than null.
        /// </summary>
        public string VttTimestampMap { get; set; } = StreamRequest.DefaultVttTimestampMap;
    }
}
