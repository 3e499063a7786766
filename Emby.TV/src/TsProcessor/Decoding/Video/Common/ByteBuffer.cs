/*
 * Growable byte array that is only added to and removed from at its end. pos indexes the last
 * stored byte and is -1 when the buffer is empty. Capacity starts at 8192, doubles when full and
 * never shrinks.
 */
using System;
using System.Runtime.CompilerServices;

namespace Emby.TV.TsProcessor.Decoding.Video.Common
{
    public class ByteBuffer
    {
        private byte[] buffer = new byte[8192];
        private int pos = -1;

        public int Length => pos + 1;

        public void Add(byte b)
        {
            pos++;
            if (pos >= buffer.Length)
            {
                IncreaseSize();
            }

            Buffer.SetByte(buffer, pos, b);
        }

        /// <summary>
        /// The span views the live array, so Clear zeroes what it shows, and after a later growth
        /// it still points at the old array.
        /// </summary>
        public Span<byte> GetSpan()
        {
            return new Span<byte>(buffer, 0, Length);
        }

        public void RemoveLast()
        {
            if (pos < 0)
            {
                throw new IndexOutOfRangeException();
            }

            // Throws when empty; the freed slot is zeroed before pos moves back.
            Buffer.SetByte(buffer, pos--, 0);
        }

        public void Clear()
        {
            Unsafe.InitBlock(ref buffer[0], 0, (uint)buffer.Length);
            pos = -1;
        }

        private void IncreaseSize()
        {
            var oldBuffer = buffer;
            buffer = new byte[oldBuffer.Length * 2];
            Buffer.BlockCopy(oldBuffer, 0, buffer, 0, oldBuffer.Length);
        }
    }
}
