/*
 * Parses and patches the header of an MPEG packetized elementary stream (PES) packet held in a
 * byte array at a given offset. The constructor reads the start code, stream id and length. For
 * stream ids that carry the optional header, it also decodes the 33-bit timestamps through
 * GetTimeStamp. SetPtsDts rewrites timestamps in place through SetTimeStamp and keeps the prefix
 * and marker bits already in the buffer. IsLongHeaderSid decides for both paths whether those
 * fields exist.
 */
#pragma warning disable CS1591

using System;
using System.Buffers.Binary;
using System.Runtime.InteropServices;

namespace Emby.TV.Dtv.Model.ElementaryStreams
{
    // see http://dvd.sourceforge.net/dvdinfo/pes-hdr.html
    public struct PesHeader
    {
        /// <summary>
        /// Holds the first three bytes as one big-endian 24-bit value; for example, 00 00 01 gives
        /// 1.
        /// </summary>
        public readonly uint StartCode;
        public readonly byte StreamId;
        public readonly ushort PacketLength;

        /// <summary>
        /// 33-bit values built by GetTimeStamp; each stays 0 unless its Has flag is true.
        /// </summary>
        public readonly ulong Pts;
        public readonly ulong Dts;

        public readonly bool HasPts;
        public readonly bool HasDts;

        /// <summary>
        /// For long-header ids this is 9 fixed bytes plus the header data length in byte 8, so byte
        /// 8 = 5 gives 14. For other ids it is the packet length cast to a byte.
        /// </summary>
        public byte HeaderLength;

        public PesHeader(in byte[] data, int offset)
        {
            StartCode = ((uint)data[offset] << 16) + ((uint)data[offset + 1] << 8) + data[offset + 2];

            StreamId = data[offset + 3];

            PacketLength = (ushort)((data[offset + 4] << 8) + data[offset + 5]);
            Pts = 0;
            Dts = 0;

            HeaderLength = (byte)PacketLength;

            HasPts = false;
            HasDts = false;

            if (IsLongHeaderSid(StreamId))
            {
                // These are the top two bits of byte 7: 2 means PTS only, 3 means PTS and DTS, and
                // 0 means neither; the value 1 is forbidden and throws below.
                var ptsDtsFlags = (byte)(data[offset + 7] >> 6);
                HeaderLength = (byte)(9 + data[offset + 8]);

                switch (ptsDtsFlags)
                {
                    case 0:
                        break;
                    case 2:
                        HasPts = GetTimeStamp( /*PTS_ONLY*/ 2, in data, offset + 9, out Pts);
                        break;
                    case 3:
                        // With both present, the PTS prefix nibble is 0011 and the DTS follows
                        // five bytes later with prefix 0001. DTS is read only if PTS passed its
                        // checks, so HasDts implies HasPts.
                        HasPts = GetTimeStamp( /*PTS_DTS_INDICATOR_PTS*/ (byte)3, in data, offset + 9, out Pts);
                        if (HasPts)
                        {
                            HasDts = GetTimeStamp( /*PTS_DTS_INDICATOR_DTS*/ (byte)1, in data, offset + 14, out Dts);
                        }

                        break;
                    case 1:
                        throw new Exception("PES Syntax error: pts_dts_flag = 1");
                }
            }
        }

        /// <summary>
        /// Reads the PES header at offset of a packet's bytes.
        /// </summary>
        public PesHeader(ReadOnlySpan<byte> data, int offset)
            : this(data.ToArray(), offset)
        {
        }

        /// <summary>
        /// Writes at the positions chosen by the existing flags in byte 7 and never changes the
        /// flags, so a timestamp the header lacks cannot be added. A null pts or dts leaves that
        /// field untouched. Returns false for short-header ids, and true otherwise, even when no
        /// timestamps are present.
        /// </summary>
        public static bool SetPtsDts(in byte[] data, int offset, ulong? pts, ulong? dts)
        {
            if (IsLongHeaderSid(data[offset + 3]))
            {
                var ptsDtsFlags = (byte)(data[offset + 7] >> 6);
                switch (ptsDtsFlags)
                {
                    case 0:
                        break;
                    case 2:
                        SetTimeStamp(data, offset + 9, pts);
                        break;
                    case 3:
                        SetTimeStamp(data, offset + 9, pts);
                        SetTimeStamp(data, offset + 14, dts);
                        break;
                    case 1:
                        throw new Exception("PES Syntax error: pts_dts_flag = 1");
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false for the listed ids, whose packets have no optional header and hence no
        /// flags or timestamps.
        /// </summary>
        public static bool IsLongHeaderSid(byte stmrId)
            => !(stmrId == /*Program_stream_map*/ 0xbc
                 || stmrId == 0xbe
                 || stmrId == /*Private_stream_2*/ 0xbf
                 || stmrId == /*ECM_Stream       */ 0xf0
                 || stmrId == /*EMM_Stream       */ 0xf1
                 || stmrId == /*Program_stream_directory*/ 0xff
                 || stmrId == /*DSMCC_stream     */ 0xf2
                 || stmrId == /*ITUT_H222_1_type_E_stream*/ 0xf8);

        /// <summary>
        /// Spreads the 33 bits over five bytes: bits 32..30 go into bits 3..1 of the first byte,
        /// and bits 29..15 and 14..0 go into the top 15 bits of the two following 16-bit pairs.
        /// </summary>
        private static void SetTimeStamp(byte[] data, int offs, ulong? newValue)
        {
            if (!newValue.HasValue || data == null)
            {
                return;
            }

            var firstPart = (byte)(data[offs] & 0xF1);
            var newPart = (byte)((newValue.Value >> 29) & 0xe);
            data[offs] = (byte)(firstPart | newPart);

            var middlePair = new Span<byte>(data, offs + 1, 2);
            ushort value16 = (ushort)(BinaryPrimitives.ReadUInt16BigEndian(middlePair) & 0x1);
            // For example, value 0x8000 shifted right by 14 gives 2, which lands in bit 1 just
            // above the marker bit.
            ushort newValue16 = (ushort)(((newValue.Value >> 14) & 0xFFFE) | value16);
            MemoryMarshal.Write(middlePair, ref newValue16);
            BinaryPrimitives.WriteUInt16BigEndian(middlePair, newValue16);

            var lastPair = new Span<byte>(data, offs + 3, 2);
            value16 = (ushort)(BinaryPrimitives.ReadUInt16BigEndian(lastPair) & 0x1);
            newValue16 = (ushort)(((newValue.Value << 1) & 0xFFFE) | value16);
            BinaryPrimitives.WriteUInt16BigEndian(lastPair, newValue16);
            return;
        }

        /// <summary>
        /// Returns false with value 0 when the prefix nibble differs from code or any marker bit at
        /// bytes 0, 2 or 4 is clear. For example, bytes 21 00 03 00 03 with code 2 give (1 &lt;&lt;
        /// 15) + 1 = 32769.
        /// </summary>
        private static bool GetTimeStamp(int code, in byte[] data, int offs, out ulong value)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            if (code == 0)
            {
                throw new Exception("PES Syntax error: 0 value timestamp code check passed in");
            }

            if ((data[offs] >> /* pts_dts_flags */ 4) != code)
            {
                value = 0;
                return false;
            }

            if ((data[offs] & 1) != 1)
            {
                value = 0;
                return false;
            }

            if ((data[offs + 2] & 1) != 1)
            {
                value = 0;
                return false;
            }

            if ((data[offs + 4] & 1) != 1)
            {
                value = 0;
                return false;
            }

            ulong time_stamp = 0;
            time_stamp |= (ulong)(data[offs] >> 1 & 7) << 30;
            time_stamp |= (ulong)(data[offs + 1] << 7 | data[offs + 2] >> 1) << 15;
            time_stamp |= (ulong)(data[offs + 3] << 7 | data[offs + 4] >> 1);
            value = time_stamp;

            return true;
        }
    }
}
