/*
 * Carries a segment's timing and its gap and discontinuity flags; UpdateData copies every field
 * except Duration into the segment.
 */
using System;

namespace Emby.TV.TsProcessor.Hls.Segments
{
    public class HlsSegmentSettings
    {
        public TimeSpan PtsTime { get; set; }
        public DateTimeOffset? WallClockStartTime { get; set; }
        public TimeSpan RelativeTime { get; set; }
        public TimeSpan Duration { get; set; }
        public bool IsGap { get; set; }
        public bool IsDiscontinuity { get; set; }
    }
}
