// Stand-in for the server core: one finished segment of a segmented stream.
using System;

namespace MediaBrowser.Controller.Library
{
    public class SegmentedStreamSegmentInfo
    {
        public string Path { get; set; }

        public string FileName { get; set; }

        public int SequenceNumber { get; set; }

        public TimeSpan Duration { get; set; }

        public DateTimeOffset? WallClockStartTime { get; set; }

        public bool IsClosed { get; set; }

        /// <summary>The segment file's size once written.</summary>
        public long ByteLength { get; set; }

        /// <summary>Set when the segment's timeline does not follow the previous segment's.</summary>
        public bool IsDiscontinuity { get; set; }

        /// <summary>The discontinuities before the stream's first segment.</summary>
        public long DiscontinuitySequenceBase { get; set; }
    }
}
