/*
 * Wraps a bit rate held as a whole number of bits per second. Comparison, equality and hashing all
 * use that one long, and it converts implicitly to and from long. Units step by 1024: kbps divides
 * by 1024, Mbps by 1024 twice, and the From... factories multiply back up. ToString picks bit/s,
 * kbit/s or Mbit/s from the size of the value.
 */
using System;
using System.Collections.Generic;

namespace Emby.Media.Model.Types
{
    public struct BitRate : IComparable<BitRate>, IEquatable<BitRate>
    {
        /// <summary>
        /// One kbit/s here is 1024 bit/s, not 1000; e.g. a rate of 2048 gives kbps 2.0.
        /// </summary>
        private const long factor = 1024;
        private readonly long rate;

        public BitRate(long rate)
        {
            this.rate = rate;
        }

        public long bps => rate;
        public double kbps => rate / (double) factor;
        public double Mbps => rate / (double) factor / factor;

        private long Value => rate;

        public int CompareTo(BitRate other)
        {
            // Equal rates give 0; otherwise the raw longs decide. The relational operators below
            // go through Comparer<BitRate>.Default, which uses this IComparable<BitRate>
            // implementation, so both agree.
            return Equals(this, other) ? 0 : Value.CompareTo(other.Value);
        }

        public bool Equals(BitRate other)
        {
            return Value == other.Value;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            // A boxed long with the same number is not equal here, despite the implicit
            // conversion; only a boxed BitRate can match.
            return obj.GetType() == GetType() && Equals((BitRate) obj);
        }

        public override int GetHashCode()
        {
            return rate.GetHashCode();
        }

        public static bool operator <(BitRate left, BitRate right)
        {
            return Comparer<BitRate>.Default.Compare(left, right) < 0;
        }

        public static bool operator >(BitRate left, BitRate right)
        {
            return Comparer<BitRate>.Default.Compare(left, right) > 0;
        }

        public static bool operator <=(BitRate left, BitRate right)
        {
            return Comparer<BitRate>.Default.Compare(left, right) <= 0;
        }

        public static bool operator >=(BitRate left, BitRate right)
        {
            return Comparer<BitRate>.Default.Compare(left, right) >= 0;
        }

        /// <summary>
        /// Example: 500 gives "500 bit/s"; 1536 gives "1.5 kbit/s"; 5·1048576 gives "5.0 Mbit/s";
        /// from 10·1048576 up, Mbit/s is shown without decimals. The numbers use the current
        /// culture's formatting.
        /// </summary>
        public override string ToString()
        {
            if (Value < factor)
                return TobpsString();
            if (Value < factor * factor)
                return TokbpsString("N1");
            if (Value < 10 * factor * factor)
                return TokMpsString();
            return TokMpsString("N0");
        }

        public string TobpsString()
        {
            return $"{bps} bit/s";
        }

        public string TokbpsString(string format = "N1")
        {
            return $"{kbps.ToString(format)} kbit/s";
        }

        public string TokMpsString(string format = "N1")
        {
            return $"{Mbps.ToString(format)} Mbit/s";
        }

        public static bool operator ==(BitRate left, BitRate right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(BitRate left, BitRate right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// The implicit conversions let a plain long be passed or compared wherever a BitRate is
        /// expected, and the reverse.
        /// </summary>
        public static implicit operator BitRate(long rate)
        {
            return new BitRate(rate);
        }

        public static implicit operator long(BitRate rate)
        {
            return rate.Value;
        }

        public static BitRate Fromkbps(long rate)
        {
            return new BitRate(rate * factor);
        }

        /// <summary>
        /// The double overloads round to the nearest whole bit with Math.Round's default
        /// ties-to-even rule; e.g. Fromkbps(1.5) is 1536 bit/s.
        /// </summary>
        public static BitRate Fromkbps(double rate)
        {
            return new BitRate((long) Math.Round(rate * factor));
        }

        public static BitRate FromMbps(long rate)
        {
            return new BitRate(rate * factor * factor);
        }

        public static BitRate FromMbps(double rate)
        {
            return new BitRate((long) Math.Round(rate * factor * factor));
        }
    }
}
