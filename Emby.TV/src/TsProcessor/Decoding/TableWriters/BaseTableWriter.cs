/*
 * Serializes a table and a body built by a subclass into one long-form PSI section and splits it
 * into packets. Subclasses build the body and call CreatePackets, and one writer instance keeps
 * counting continuity across every table it writes.
 */
using System;
using System.Buffers.Binary;
using Emby.TV.Dtv.Model.Common;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Tables;

namespace Emby.TV.TsProcessor.Decoding.TableWriters
{
    /// <summary>
    /// Writes a table as one long section (header, body, CRC32) into transport stream packets on the
    /// table's PID: the first with a zero pointer field, the last filled up with 0xFF. The
    /// continuity counter runs on across the writer's calls.
    /// </summary>
    public abstract class BaseTableWriter
    {
        /// <summary>
        /// Only the low 4 bits go out; the byte wraps at 256, a multiple of 16, so after overflow
        /// the sequence still runs 15 to 0.
        /// </summary>
        private byte continuityCounter;

        protected BaseTableWriter(DecodingContext decodingContext)
        {
            DecodingContext = decodingContext;
        }

        protected DecodingContext DecodingContext { get; }

        protected TsPacketGroup CreatePackets(TableBase table, ReadOnlySpan<byte> body, byte sectionNumber, byte lastSectionNumber)
        {
            var section = new byte[8 + body.Length + 4];
            section[0] = (byte)table.TableId;
            // 0xB000 sets the syntax indicator and reserved bits; section_length counts the bytes
            // after this field, so an 8-byte body gives a 20-byte section and a length of 17.
            BinaryPrimitives.WriteUInt16BigEndian(section.AsSpan(1), (ushort)(0xB000 | ((section.Length - 3) & 0xFFF)));
            BinaryPrimitives.WriteUInt16BigEndian(section.AsSpan(3), table.TableIdExtension);
            // Two reserved bits, the 5-bit version and the current/next bit.
            section[5] = (byte)(0xC0 | ((table.VersionNumber & 0x1F) << 1) | (table.IsCurrent ? 1 : 0));
            section[6] = sectionNumber;
            section[7] = lastSectionNumber;
            body.CopyTo(section.AsSpan(8));
            BinaryPrimitives.WriteUInt32BigEndian(section.AsSpan(section.Length - 4), Crc32Mpeg.Compute(section.AsSpan(0, section.Length - 4)));

            // A capacity estimate: the first packet holds 183 section bytes and later ones 184, so
            // a 400-byte section splits into 183, 184 and 33 bytes, three packets.
            var packets = new TsPacketGroup(1 + (section.Length / 183));
            var written = 0;
            while (written < section.Length)
            {
                var raw = new byte[TsConstants.TsPacketLength];
                raw.AsSpan().Fill(0xFF);
                var first = written == 0;
                raw[0] = 0x47;
                raw[1] = (byte)((first ? 0x40 : 0) | ((table.Pid >> 8) & 0x1F));
                raw[2] = (byte)table.Pid;
                // 0x10 means payload only, with no adaptation field, so the 0xFF fill after the
                // section end stays in the payload as stuffing.
                raw[3] = (byte)(0x10 | (continuityCounter++ & 0x0F));
                var start = 4;
                if (first)
                {
                    raw[4] = 0;
                    start = 5;
                }

                var count = Math.Min(raw.Length - start, section.Length - written);
                section.AsSpan(written, count).CopyTo(raw.AsSpan(start));
                written += count;
                packets.Add(new TsPacket(raw, 0));
            }

            return packets;
        }
    }
}
