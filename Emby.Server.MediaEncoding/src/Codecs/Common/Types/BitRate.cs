/*
 * Wraps a bit-per-second count as a value that can be compared and checked for equality, with
 * conversions to and from long and to kbit/s and Mbit/s, all using a factor of 1024. Ordering,
 * equality and hashing all go through the single stored long. ToString picks a unit by magnitude.
 */
using System;
using System.Collections.Generic;

namespace Emby.Server.MediaEncoding.Codecs.Common.Types
{
    public struct BitRate : IComparable<BitRate>, IEquatable<BitRate>
    {
        /// <summary>
        /// Base for ToString's unit thresholds only. The kbps and Mbps properties and the From
        /// helpers use a literal 1024, so changing this alone moves just the points where the unit
        /// switches.
        /// </summary>
        private const long factor = 1024;
        private readonly long rate;

        public BitRate(long rate) => this.rate = rate;

        public long bps => rate;

        public double kbps => rate / 1024.0;

        public double Mbps => (rate / 1024.0) / 1024d;

        private long Value => rate;

        public int CompareTo(BitRate other)
        {
            if (ReferenceEquals(this, other))
            {
                return 0;
            }

            return Value.CompareTo(other.Value);
        }

        public bool Equals(BitRate other) => Value == other.Value;

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            // The exact type check means a boxed long with the same value is not equal, even
            // though an implicit conversion from long exists.
            return obj.GetType() == GetType() && Equals((BitRate)obj);
        }

        public override int GetHashCode() => rate.GetHashCode();

        public static bool operator <(BitRate left, BitRate right)
            => Comparer<BitRate>.Default.Compare(left, right) < 0;

        public static bool operator >(BitRate left, BitRate right)
            => Comparer<BitRate>.Default.Compare(left, right) > 0;

        public static bool operator <=(BitRate left, BitRate right)
            => Comparer<BitRate>.Default.Compare(left, right) <= 0;

        public static bool operator >=(BitRate left, BitRate right)
            => Comparer<BitRate>.Default.Compare(left, right) >= 0;

        /// <summary>
        /// Examples: 512 prints "512 bit/s". 1,572,864 is under 10×1024×1024, so it prints Mbps 1.5
        /// as "1.5 Mbit/s". 20,971,520 prints "20 Mbit/s" with no decimals. Number formatting
        /// follows the current culture.
        /// </summary>
        public override string ToString()
        {
            if (Value < factor)
            {
                return TobpsString();
            }
            if (Value < factor * factor)
            {
                return TokbpsString();
            }
            if (Value < factor * factor * 10)
            {
                return TokMpsString();
            }

            return TokMpsString("N0");
        }

        public string TobpsString() => $"{bps} bit/s";

        public string TokbpsString(string format = "N1") => $"{kbps.ToString(format)} kbit/s";

        public string TokMpsString(string format = "N1") => $"{Mbps.ToString(format)} Mbit/s";

        public static bool operator ==(BitRate left, BitRate right) => left.Equals(right);

        public static bool operator !=(BitRate left, BitRate right) => !left.Equals(right);

        /// <summary>
        /// With both implicit conversions, a BitRate can be assigned from, or compared against, a
        /// plain long count.
        /// </summary>
        public static implicit operator BitRate(long rate) => new BitRate(rate);

        public static implicit operator long(BitRate rate) => rate.Value;

        public static BitRate Fromkbps(long rate) => new BitRate(rate * 1024);

        /// <summary>
        /// Rounds to the nearest whole bit/s before the cast, so 1.5 kbit/s becomes 1536.
        /// </summary>
        public static BitRate Fromkbps(double rate) => new BitRate((long)Math.Round(rate * 1024));

        public static BitRate FromMbps(long rate) => new BitRate(rate * 1024 * 1024);

        public static BitRate FromMbps(double rate) => new BitRate((long)Math.Round(rate * 1024 * 1024));
    }
}
