using System;

namespace Emby.TV.Dtv.Model.Packets
{
    /// <summary>A video unit start where a segment may begin (an IDR or I picture).</summary>
    public class VideoSplitPoint
    {
        public long PacketId { get; set; }

        /// <summary>The unit's PTS in 90 kHz ticks.</summary>
        public ulong Pts { get; set; }

        public TimeSpan PtsTime { get; set; }
    }
}
