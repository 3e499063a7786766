/*
 * Wraps a byte count in a value type. Comparison, equality and hashing use only that long, and it
 * converts implicitly to and from long. kB, MB and GB divide by 1024 per step and the From...
 * factories multiply back. ToString picks the largest unit the size reaches, up to GB, and drops
 * decimals once the size reaches 100 GB.
 */
using System;
using System.Collections.Generic;

namespace Emby.Media.Model.Types
{
    public struct ByteSize : IComparable<ByteSize>, IEquatable<ByteSize>
    {
        /// <summary>
        /// Units are binary: 1 kB here is 1024 bytes, 1 MB is 1048576 and 1 GB is 1073741824.
        /// </summary>
        private const long Factor = 1024;
        private readonly long bytes;

        public ByteSize(long bytes)
        {
            this.bytes = bytes;
        }

        public long Bytes => bytes;
        public double kB => bytes / (double) Factor;
        public double MB => bytes / (double) Factor / Factor;
        public double GB => bytes / (double) Factor / Factor / Factor;

        private long Value => bytes;

        public int CompareTo(ByteSize other)
        {
            // Equal sizes give 0; otherwise the raw longs decide. The relational operators reach
            // this through Comparer<ByteSize>.Default, so they order the same way.
            return Equals(this, other) ? 0 : Value.CompareTo(other.Value);
        }

        public bool Equals(ByteSize other)
        {
            return Value == other.Value;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            // Only a boxed ByteSize can be equal; a boxed long of the same value is not.
            return obj.GetType() == GetType() && Equals((ByteSize) obj);
        }

        public override int GetHashCode()
        {
            return bytes.GetHashCode();
        }

        public static bool operator <(ByteSize left, ByteSize right)
        {
            return Comparer<ByteSize>.Default.Compare(left, right) < 0;
        }

        public static bool operator >(ByteSize left, ByteSize right)
        {
            return Comparer<ByteSize>.Default.Compare(left, right) > 0;
        }

        public static bool operator <=(ByteSize left, ByteSize right)
        {
            return Comparer<ByteSize>.Default.Compare(left, right) <= 0;
        }

        public static bool operator >=(ByteSize left, ByteSize right)
        {
            return Comparer<ByteSize>.Default.Compare(left, right) >= 0;
        }

        /// <summary>
        /// Example: 512 gives "512 B"; 1536 gives "1.5 kB"; 1610612736 gives "1.5 GB"; from
        /// 107374182400 (100 GB) up, GB is shown with no decimals. The numbers use the current
        /// culture's formatting.
        /// </summary>
        public override string ToString()
        {
            if (Value < Factor)
                return ToBytesString();
            if (Value < Factor * Factor)
                return TokBString();
            if (Value < Factor * Factor * Factor)
                return ToMBString();
            // 100·1024³ is 107374182400, well inside long range, so this constant does not
            // overflow.
            if (Value < 100 * Factor * Factor * Factor)
                return ToGBString();
            return ToGBString("N0");
        }

        public string ToBytesString()
        {
            return $"{Bytes} B";
        }

        /// <summary>
        /// The format string goes to double.ToString; the default "N1" gives one decimal place with
        /// group separators.
        /// </summary>
        public string TokBString(string format = "N1")
        {
            return $"{kB.ToString(format)} kB";
        }

        public string ToMBString(string format = "N1")
        {
            return $"{MB.ToString(format)} MB";
        }

        public string ToGBString(string format = "N1")
        {
            return $"{GB.ToString(format)} GB";
        }

        public static bool operator ==(ByteSize left, ByteSize right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ByteSize left, ByteSize right)
        {
            return !left.Equals(right);
        }

        public static implicit operator ByteSize(long bytes)
        {
            return new ByteSize(bytes);
        }

        public static implicit operator long(ByteSize bytes)
        {
            return bytes.Value;
        }

        /// <summary>
        /// Whole-unit input is scaled exactly; e.g. FromkB(3) is 3072 bytes.
        /// </summary>
        public static ByteSize FromkB(long bytes)
        {
            return new ByteSize(bytes * Factor);
        }

        public static ByteSize FromkB(double bytes)
        {
            // The result is rounded to whole bytes with Math.Round's default ties-to-even rule;
            // e.g. FromkB(0.0004) is 0.4096 bytes and becomes 0.
            return new ByteSize((long) Math.Round(bytes * Factor));
        }

        public static ByteSize FromMB(long bytes)
        {
            return new ByteSize(bytes * Factor * Factor);
        }

        public static ByteSize FromMB(double bytes)
        {
            return new ByteSize((long) Math.Round(bytes * Factor * Factor));
        }

        public static ByteSize FromGB(long bytes)
        {
            return new ByteSize(bytes * Factor * Factor * Factor);
        }

        public static ByteSize FromGB(double bytes)
        {
            return new ByteSize((long) Math.Round(bytes * Factor * Factor * Factor));
        }
    }
}
