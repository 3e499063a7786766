namespace Emby.TV.Dtv.Model.Teletext
{
    public static class Utils
    {
        /// <summary>The 4 data bits of a Hamming 8/4 byte (bits 1, 3, 5 and 7); no error correction.</summary>
        public static int UnHam84(byte value)
        {
            return ((value >> 1) & 1) | (((value >> 3) & 1) << 1) | (((value >> 5) & 1) << 2) | (((value >> 7) & 1) << 3);
        }

        /// <summary>A 7-bit character with its odd parity bit dropped.</summary>
        public static int ParityChar(byte value)
        {
            return value & 0x7F;
        }

        public static byte Reverse(byte value)
        {
            var result = 0;
            for (var i = 0; i < 8; i++)
            {
                result |= ((value >> i) & 1) << (7 - i);
            }

            return (byte)result;
        }
    }
}
