/*
 * Reads an H.264 bit stream from a byte span, most significant bit first, as fixed-width fields
 * and Exp-Golomb codes. Every read pulls whole bytes through BufferByte, which drops each 0x03
 * that follows two 0x00 bytes, so callers can pass an escaped NAL payload directly. The current
 * byte is kept left-justified in bufferedByte, and bufferedBits counts how many of its top bits
 * are still unread. Every read and skip method takes bits from there and refills on demand.
 * Running past the end of the span throws EndOfStreamException.
 */
using System;

namespace Emby.TV.TsProcessor.Decoding.Video.Common
{
    /// <summary>
    /// As a ref struct it cannot be boxed or kept on the heap, and a copy has its own position, so
    /// helpers must take it by ref to keep advancing the same stream.
    /// </summary>
    internal ref struct BitReader
    {
        private readonly ReadOnlySpan<byte> source;

        private int offset;

        /// <summary>
        /// Number of unread bits left in bufferedByte, from 0 to 8.
        /// </summary>
        private byte bufferedBits;

        /// <summary>
        /// Unread bits sit at the top, and consumed bits are shifted out to the left, leaving zeros
        /// below.
        /// </summary>
        private byte bufferedByte;

        /// <summary>
        /// Used for tracking emulation_prevention_three_byte bytes.
        /// </summary>
        private ushort previousTwoBytes;

        public BitReader(ReadOnlySpan<byte> source)
        {
            this.source = source;

            offset = 0;
            bufferedBits = 0;
            bufferedByte = 0;
            // Starting from all ones means the first two source bytes cannot count as the zeros of
            // an emulation prevention sequence.
            previousTwoBytes = ushort.MaxValue;
        }

        /// <summary>
        /// Drains the buffered bits, then whole refilled bytes. Skipping 0 bits does nothing.
        /// Skipping 12 bits with 3 buffered consumes those 3, one full byte and 1 bit of the next
        /// byte, leaving 7 buffered.
        /// </summary>
        public void SkipBits(int count)
        {
            while (true)
            {
                if (count <= bufferedBits)
                {
                    bufferedByte <<= count;
                    bufferedBits -= (byte)count;
                    return;
                }

                count -= bufferedBits;
                bufferedBits = 0;
                BufferByte();
            }
        }

        public int ReadBit()
        {
            if (bufferedBits <= 0)
            {
                BufferByte();
            }

            bool bit = (bufferedByte & 0x80) != 0;

            bufferedByte <<= 1;
            bufferedBits--;

            return bit ? 1 : 0;
        }

        public bool ReadBitBool()
        {
            if (bufferedBits <= 0)
            {
                BufferByte();
            }

            bool bit = (bufferedByte & 0x80) != 0;

            bufferedByte <<= 1;
            bufferedBits--;

            return bit;
        }

        /// <summary>
        /// Builds the value by shifting in the top bits of the buffered byte and refilling as
        /// needed. Reading 3 bits with 2 buffered takes those 2 as the high bits, loads a byte and
        /// takes its top bit as the low bit. A 32-bit read fills the whole int, so a value with its
        /// top bit set comes back negative.
        /// </summary>
        public int ReadInt(int countBits)
        {
            // Range Check For Bits Read
            if (countBits is <= 0 or > 32)
            {
                throw new ArgumentOutOfRangeException();
            }

            int result = 0;

            while (true)
            {
                if (countBits <= bufferedBits)
                {
                    result <<= countBits;
                    result |= bufferedByte >> (8 - countBits);
                    bufferedByte <<= countBits;

                    bufferedBits -= (byte)countBits;

                    return result;
                }

                result <<= bufferedBits;
                result |= bufferedByte >> (8 - bufferedBits);
                countBits -= bufferedBits;

                bufferedBits = 0;
                BufferByte();
            }
        }

        public byte ReadByte(int countBits)
        {
            // Range Check For Bits Read
            if (countBits is <= 0 or > 8)
            {
                throw new ArgumentOutOfRangeException();
            }

            return (byte)ReadInt(countBits);
        }

        /// <summary>
        /// Decodes an unsigned Exp-Golomb code by counting zero bits up to the first 1, which
        /// ReadBitBool consumes, and then reading that many bits as the mantissa. For 00101, two
        /// zeros give 2^2 - 1 = 3, and mantissa 01 adds 1, giving 4. A lone 1 bit decodes as 0.
        /// </summary>
        public uint ReadGolomb()
        {
            int bits;

            // Read Exponent
            for (bits = 0; !ReadBitBool(); bits++)
            {
                // Nothing Here
            }

            // Ensure Bits Can Be Read
            if (bits == 0)
            {
                return 0;
            }

            // Read Mantissa
            uint mantissa = (uint)ReadInt(bits);

            return ((1u << bits) - 1) + mantissa;
        }

        /// <summary>
        /// Maps the unsigned code k to a signed value: odd k gives (k + 1) / 2 and even k gives its
        /// negative, so 1, 2, 3, 4 become 1, -1, 2, -2.
        /// </summary>
        public int ReadSignedGolomb()
        {
            uint golomb = ReadGolomb();

            if (golomb == 0)
            {
                return 0;
            }

            golomb++;

            int value = (int)(golomb / 2);

            if ((golomb & 1) == 0)
            {
                return value;
            }

            return -value;
        }

        /// <summary>
        /// Consumes an unsigned Exp-Golomb code without computing it, skipping as many mantissa
        /// bits as there were leading zeros.
        /// </summary>
        public void SkipGolomb()
        {
            int bits;

            // Read Exponent
            for (bits = 0; !ReadBitBool(); bits++)
            {
                // Nothing Here
            }

            SkipBits(bits);
        }

        /// <summary>
        /// Aligns To The Next Byte Boundary
        /// </summary>
        public void ByteAlign()
        {
            // Drops the rest of the current byte, so the next read loads the following source
            // byte. If the reader is already aligned, this has no effect.
            bufferedBits = 0;
        }

        /// <summary>
        /// True once every source byte has been loaded, even if bits of the last byte are still
        /// buffered.
        /// </summary>
        public bool IsEnd() => offset >= source.Length;

        private void BufferByte()
        {
            if (offset >= source.Length)
            {
                throw new System.IO.EndOfStreamException();
            }

            bufferedByte = source[offset++];

            // Filter Out emulation_prevention_three_byte Bytes (0x000003)
            if (bufferedByte == 3 && previousTwoBytes == 0)
            {
                // Here a 0x03 came after two 0x00 bytes, so it is dropped and the next byte takes
                // its place. Resetting the history afterwards stops that byte from pairing with
                // the earlier zeros. A trailing 0x03 with nothing after it throws.
                if (offset >= source.Length)
                {
                    throw new System.IO.EndOfStreamException();
                }

                // Read Another Byte
                bufferedByte = source[offset++];

                // Start New Sequence Of Filtering
                previousTwoBytes = ushort.MaxValue;
            }

            // Store Previous Two Bytes (For emulation_prevention_three_byte Search)
            previousTwoBytes = (ushort)((previousTwoBytes << 8) | bufferedByte);

            // A freshly loaded byte always provides eight bits.
            bufferedBits = 8;
        }
    }
}
