/*
 * Holds a segment's start time, duration, and gap and discontinuity flags; Dispose does nothing.
 */
using System;

namespace Emby.TV.TsProcessor.Hls.Segments.IO
{
    public class SegmentTarget : IDisposable
    {
        public DateTimeOffset SegmentStartTime { get; set; }

        public TimeSpan Duration { get; set; }

        public bool IsGap { get; set; }

        public bool IsDiscontinuity { get; set; }

        public void Dispose()
        {
        }
    }
}
