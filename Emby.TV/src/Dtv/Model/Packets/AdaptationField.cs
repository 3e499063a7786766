using System;
using System.Buffers.Binary;

namespace Emby.TV.Dtv.Model.Packets
{
    /// <summary>The adaptation field of a transport stream packet, read from its raw bytes.</summary>
    public readonly struct AdaptationField
    {
        public AdaptationField(byte[] rawData)
        {
            FieldSize = rawData[4];
            var flags = FieldSize > 0 ? rawData[5] : (byte)0;
            DiscontinuityIndicator = (flags & 0x80) != 0;
            RandomAccessIndicator = (flags & 0x40) != 0;
            PcrFlag = (flags & 0x10) != 0 && FieldSize >= 7;
            Pcr = PcrFlag
                ? ((((ulong)BinaryPrimitives.ReadUInt32BigEndian(rawData.AsSpan(6, 4)) << 1) | (ulong)(rawData[10] >> 7)) * 300)
                  + (ulong)(((rawData[10] & 1) << 8) | rawData[11])
                : 0;
        }

        /// <summary>The adaptation field length byte: the bytes that follow it.</summary>
        public byte FieldSize { get; }

        public bool DiscontinuityIndicator { get; }

        public bool RandomAccessIndicator { get; }

        public bool PcrFlag { get; }

        /// <summary>The program clock reference in 27 MHz ticks.</summary>
        public ulong Pcr { get; }
    }
}
