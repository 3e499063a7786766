namespace Emby.TV.Dtv.Model.Decoding
{
    /// <summary>What a section demuxer has read.</summary>
    public class DemuxCounters
    {
        public long Packets { get; set; }

        public long Sections { get; set; }

        public long Tables { get; set; }

        public long CrcErrors { get; set; }
    }
}
