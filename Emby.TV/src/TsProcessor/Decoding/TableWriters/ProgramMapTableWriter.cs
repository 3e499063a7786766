/*
 * Serializes a program map table body into a scratch buffer and passes the written bytes to the
 * base writer to packetize.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Descriptors;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Tables.ProgramMap;

namespace Emby.TV.TsProcessor.Decoding.TableWriters
{
    internal class ProgramMapTableWriter : BaseTableWriter
    {
        public ProgramMapTableWriter(DecodingContext decodingContext)
            : base(decodingContext)
        {
        }

        public TsPacketGroup CreatePackets(ProgramMapTable table)
        {
            byte[] data = new byte[2048];
            Span<byte> buffer = data.AsSpan();
            // Keeps the low 13 bits of the PCR PID and sets the three bits above them, so PID
            // 0x100 becomes 0xE100.
            BinaryPrimitives.WriteUInt16BigEndian(buffer, (ushort)((table.PcrPid & 0x1FFF) | 0b111 << 13));
            buffer = buffer.Slice(2);
            // A zero program info length means no program-level descriptors follow.
            BinaryPrimitives.WriteUInt16BigEndian(buffer, 0);
            buffer = buffer.Slice(2);

            foreach (EsInfo esInfo in table.EsStreams)
            {
                // Each stream gets a 5-byte header of stream type, 13-bit PID and 10-bit info
                // length, then its raw descriptor bytes.
                buffer[0] = esInfo.StreamType;
                BinaryPrimitives.WriteUInt16BigEndian(buffer.Slice(1, 2), (ushort)(esInfo.ElementaryPid & 0x1FFF));
                BinaryPrimitives.WriteUInt16BigEndian(buffer.Slice(3, 2), (ushort)(esInfo.EsInfoLength & 0x3FF));
                buffer = buffer.Slice(5);
                foreach (Descriptor d in esInfo.Descriptors)
                {
                    // Running past the 2048-byte buffer throws here or at Slice.
                    d.SourceData.AsSpan().CopyTo(buffer);
                    buffer = buffer.Slice(d.SourceData.Length);
                }
            }

            // Written length is the buffer size minus what remains of the span.
            return CreatePackets(table, data.AsSpan(0, data.Length - buffer.Length), 0, 0);
        }
    }
}
