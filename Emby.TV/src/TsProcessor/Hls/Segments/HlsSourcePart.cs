/*
 * Holds one numbered part of a segment with its status, duration, and independent and gap flags; a
 * segment reports HasParts once its Parts list has entries.
 */
using System;
using Emby.TV.TsProcessor.Hls.Enums;

namespace Emby.TV.TsProcessor.Hls.Segments
{
    public class HlsSourcePart
    {
        private readonly int partNumber;

        public HlsSourcePart(int partNumber)
        {
            this.partNumber = partNumber;
        }

        public int PartNumber => partNumber;

        public SegmentStatus Status { get; set; }

        public bool IsIndependent { get; set; }

        public bool IsGap { get; set; }

        public TimeSpan Duration { get; set; }
    }
}
