/*
 * Plain settable counters with no logic of their own: one per stage of the decoding graph, the
 * measured bit rate, and one DemuxCounters per demuxed table kind.
 */
namespace Emby.TV.Dtv.Model.Decoding
{
    /// <summary>Packet counts of the decoding graph's stages and the measured bit rate.</summary>
    public class DecodingCounters
    {
        public long PacketizerPackets { get; set; }

        public long InputReSyncCounter { get; set; }

        public long PacketSwitchPackets { get; set; }

        public long TransportErrorPackets { get; set; }

        public long ScrambledPackets { get; set; }

        public long MgtPackets { get; set; }

        public long BitrateAnalyzerPackets { get; set; }

        public long PcrCorrectionPackets { get; set; }

        public long OutputDispatcherPackets { get; set; }

        /// <summary>The stream's bit rate in bit/s, once measured.</summary>
        public uint BitRate { get; set; }

        /// <summary>
        /// Flags whether BitRate holds a measured value; nothing in this class ties the two
        /// together.
        /// </summary>
        public bool BitrateValid { get; set; }

        /// <summary>
        /// The getter-only DemuxCounters are created with the counters and never replaced, so
        /// demuxers can keep a reference and update it directly.
        /// </summary>
        public DemuxCounters PatDemuxCounters { get; } = new DemuxCounters();

        public DemuxCounters PmtDemuxCounters { get; } = new DemuxCounters();

        public DemuxCounters SdtDemuxCounters { get; } = new DemuxCounters();

        public DemuxCounters PsipDemuxCounters { get; } = new DemuxCounters();

        public DemuxCounters EttDemuxCounters { get; } = new DemuxCounters();

        public DemuxCounters EpgDemuxCounters { get; } = new DemuxCounters();
    }
}
