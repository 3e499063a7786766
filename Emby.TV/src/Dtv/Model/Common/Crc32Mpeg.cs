/*
 * Computes the CRC byte by byte through a 256-entry table built once; with no final XOR, running
 * it over a whole section including its big-endian CRC field gives 0.
 */
using System;

namespace Emby.TV.Dtv.Model.Common
{
    /// <summary>The CRC-32/MPEG-2 of PSI sections: polynomial 0x04C11DB7, start 0xFFFFFFFF, no reflection.</summary>
    public static class Crc32Mpeg
    {
        private static readonly uint[] Table = CreateTable();

        public static uint Compute(ReadOnlySpan<byte> data)
        {
            var crc = 0xFFFFFFFFu;
            foreach (var b in data)
            {
                // The top byte of the running CRC XORed with the input byte picks the table entry,
                // and the shift by 8 drops that byte.
                crc = (crc << 8) ^ Table[((crc >> 24) ^ b) & 0xFF];
            }

            return crc;
        }

        private static uint[] CreateTable()
        {
            var table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                var c = i << 24;
                for (var k = 0; k < 8; k++)
                {
                    c = (c & 0x80000000) != 0 ? (c << 1) ^ 0x04C11DB7 : c << 1;
                }

                table[i] = c;
            }

            return table;
        }
    }
}
