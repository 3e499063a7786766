// Stand-in for the server core: the options of a streaming request.
namespace MediaBrowser.Controller.MediaEncoding
{
    public class StreamRequest : BaseEncodingJobOptions
    {
        /// <summary>The X-TIMESTAMP-MAP line of WebVTT subtitle segments.</summary>
        public const string DefaultVttTimestampMap = "MPEGTS:900000,LOCAL:00:00:00.000";

        public string VttTimestampMap { get; set; } = DefaultVttTimestampMap;

        public bool FillEmptySubtitleSegments { get; set; }

        public int CurrentSubtitleStreamIndex { get; set; } = -1;

        public bool DisableTempSegmentWriting { get; set; }
    }
}
