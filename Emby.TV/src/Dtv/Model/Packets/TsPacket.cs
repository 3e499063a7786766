using System;
using System.Buffers.Binary;
using Emby.TV.Dtv.Model.ElementaryStreams;

namespace Emby.TV.Dtv.Model.Packets
{
    /// <summary>
    /// One transport stream packet over its raw bytes (188 or more, starting with the sync byte).
    /// The header fields are read from the bytes on each access; the setters write into them.
    /// </summary>
    public class TsPacket
    {
        public const int LENGTH = TsConstants.TsPacketLength;

        public TsPacket(byte[] rawData, long id)
        {
            RawData = rawData;
            ID = id;
            PesHeader = ReadPesHeader();
        }

        public byte[] RawData { get; }

        /// <summary>The packet's position in its input, counted from 1.</summary>
        public long ID { get; }

        public byte SyncByte => RawData[0];

        public bool TransportErrorIndicator => (RawData[1] & 0x80) != 0;

        public bool PayloadUnitStartIndicator => (RawData[1] & 0x40) != 0;

        public ushort Pid => (ushort)(((RawData[1] & 0x1F) << 8) | RawData[2]);

        public byte ScramblingControl => (byte)(RawData[3] >> 6);

        public bool AdaptationFieldExists => (RawData[3] & 0x20) != 0;

        public bool ContainsPayload => (RawData[3] & 0x10) != 0;

        public byte ContinuityCounter => (byte)(RawData[3] & 0x0F);

        public AdaptationField AdaptationField => AdaptationFieldExists ? new AdaptationField(RawData) : default;

        /// <summary>The header of the PES packet that starts in this packet, if one does.</summary>
        public PesHeader? PesHeader { get; private set; }

        /// <summary>Set on the first packet of a video unit where a segment may start.</summary>
        public VideoSplitPoint VideoSplitPoint { get; set; }

        /// <summary>Set when the packet's PID carries ATSC event information.</summary>
        public bool IsEit { get; set; }

        public int PayloadOffset => AdaptationFieldExists ? Math.Min(RawData.Length, 5 + RawData[4]) : 4;

        /// <summary>
        /// The payload: for a packet that starts a PES packet, the elementary stream data after its
        /// header, so that it opens with the stream's own start code.
        /// </summary>
        public ReadOnlySpan<byte> PayloadSpan
        {
            get
            {
                var offset = PayloadOffset + (PesHeader is { } header ? (ElementaryStreams.PesHeader.IsLongHeaderSid(header.StreamId) ? header.HeaderLength : 6) : 0);
                return ContainsPayload ? RawData.AsSpan(Math.Min(offset, RawData.Length), Math.Max(0, Constants.PacketLength(RawData) - offset)) : ReadOnlySpan<byte>.Empty;
            }
        }

        public void SetContinuityCounter(int counter)
        {
            RawData[3] = (byte)((RawData[3] & 0xF0) | (counter & 0x0F));
        }

        /// <summary>Writes a 27 MHz PCR into the adaptation field (base 90 kHz × 300 + extension).</summary>
        public void SetPcr(ulong pcr)
        {
            if (!AdaptationFieldExists || !AdaptationField.PcrFlag)
            {
                return;
            }

            var pcrBase = (pcr / 300) & 0x1FFFFFFFF;
            var pcrExt = pcr % 300;
            var span = RawData.AsSpan(6, 6);
            BinaryPrimitives.WriteUInt32BigEndian(span, (uint)(pcrBase >> 1));
            span[4] = (byte)(((pcrBase & 1) << 7) | 0x7E | ((pcrExt >> 8) & 1));
            span[5] = (byte)(pcrExt & 0xFF);
        }

        public void SetPtsDts(ulong? pts, ulong? dts)
        {
            if (PesHeader.HasValue && ElementaryStreams.PesHeader.SetPtsDts(RawData, PayloadOffset, pts, dts))
            {
                PesHeader = ReadPesHeader();
            }
        }

        private PesHeader? ReadPesHeader()
        {
            var offset = PayloadOffset;
            if (!PayloadUnitStartIndicator || !ContainsPayload || offset + 19 > RawData.Length
                || RawData[offset] != 0 || RawData[offset + 1] != 0 || RawData[offset + 2] != 1)
            {
                return null;
            }

            try
            {
                return new PesHeader(RawData, offset);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static class Constants
        {
            public static int PacketLength(byte[] data) => Math.Min(data.Length, TsConstants.TsPacketLength);
        }
    }
}
