using System;
using System.Buffers.Binary;

namespace Emby.TV.Dtv.Model.Sections
{
    /// <summary>
    /// One PSI/SI section as read from its PID: the whole section in Data. A long section has an
    /// 8-byte header and a CRC32 at its end; a short one has a 3-byte header only.
    /// </summary>
    public class Section
    {
        public Section(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; }

        public byte TableId => Data[0];

        public bool SectionSyntaxIndicator => (Data[0 + 1] & 0x80) != 0;

        public int SectionLength => BinaryPrimitives.ReadUInt16BigEndian(Data.AsSpan(1, 2)) & 0xFFF;

        public ushort TableIdExtension => SectionSyntaxIndicator ? BinaryPrimitives.ReadUInt16BigEndian(Data.AsSpan(3, 2)) : (ushort)0;

        public byte Version => SectionSyntaxIndicator ? (byte)((Data[5] >> 1) & 0x1F) : (byte)0;

        public bool IsCurrent => !SectionSyntaxIndicator || (Data[5] & 1) != 0;

        public byte SectionNumber => SectionSyntaxIndicator ? Data[6] : (byte)0;

        public byte LastSectionNumber => SectionSyntaxIndicator ? Data[7] : (byte)0;

        public int HeaderLength => SectionSyntaxIndicator ? 8 : 3;

        /// <summary>The header bytes, table id first.</summary>
        public ReadOnlySpan<byte> HeaderSpan => Data.AsSpan(0, HeaderLength);

        /// <summary>The bytes after the header, without the CRC of a long section.</summary>
        public ReadOnlySpan<byte> PayloadSpan => Data.AsSpan(HeaderLength, Math.Max(0, Data.Length - HeaderLength - (SectionSyntaxIndicator ? 4 : 0)));

        public byte[] Payload => PayloadSpan.ToArray();

        public uint Crc32 => SectionSyntaxIndicator ? BinaryPrimitives.ReadUInt32BigEndian(Data.AsSpan(Data.Length - 4)) : 0;

        /// <summary>A long section is valid when the CRC32 over all its bytes, CRC included, is 0.</summary>
        public bool IsValid => !SectionSyntaxIndicator || Common.Crc32Mpeg.Compute(Data) == 0;
    }
}
