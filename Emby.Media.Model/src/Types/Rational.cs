using System;
using System.ComponentModel;
using System.Globalization;

namespace Emby.Media.Model.Types
{
	/// <summary>
	/// A ratio of two whole numbers, such as a frame rate (30000/1001), a time base (1/90000) or an
	/// aspect ratio (16:9). The separator is kept for ToString; equality compares the values, so
	/// 2/4 equals 1/2.
	/// </summary>
	[TypeConverter(typeof(RationalTypeConverter))]
	public struct Rational : IEquatable<Rational>
	{
		private readonly string separator;

		public Rational(long numerator, long denominator = 1)
			: this(numerator, denominator, "/")
		{
		}

		public Rational(long numerator, long denominator, string separator)
		{
			Numerator = numerator;
			Denominator = denominator;
			this.separator = separator;
		}

		/// <summary>
		/// Writes a decimal as a reduced fraction, e.g. 23.976 gives 2997/125.
		/// </summary>
		public Rational(decimal value, string separator)
			: this(FromDecimals(value, 1m), separator)
		{
		}

		private Rational(Rational value, string separator)
			: this(value.Numerator, value.Denominator, separator)
		{
		}

		public long Numerator { get; }

		public long Denominator { get; }

		/// <summary>
		/// Parses "num{delimiter}den"; each part may carry decimals ("24000/1001.00"). A text
		/// without the delimiter is read as a single number. A zero denominator gives false with
		/// the parsed parts kept in result.
		/// </summary>
		public static bool TryParse(string value, NumberStyles style, IFormatProvider provider, out Rational result, string delimiter = "/")
		{
			result = default;
			if (string.IsNullOrWhiteSpace(value))
			{
				return false;
			}

			var parts = value.Split(new[] { delimiter }, StringSplitOptions.None);
			if (parts.Length > 2
				|| !decimal.TryParse(parts[0], style, provider, out var numerator))
			{
				return false;
			}

			var denominator = 1m;
			if (parts.Length == 2 && !decimal.TryParse(parts[1], style, provider, out denominator))
			{
				return false;
			}

			if (denominator == 0)
			{
				result = new Rational((long)numerator, 0, delimiter);
				return false;
			}

			result = new Rational(FromDecimals(numerator, denominator), delimiter);
			return true;
		}

		/// <summary>
		/// Scales both parts by ten until they are whole; a plain number is also reduced.
		/// </summary>
		private static Rational FromDecimals(decimal numerator, decimal denominator)
		{
			var reduce = denominator == 1m;
			while (numerator != decimal.Truncate(numerator) || denominator != decimal.Truncate(denominator))
			{
				numerator *= 10;
				denominator *= 10;
			}

			var num = (long)numerator;
			var den = (long)denominator;
			if (reduce)
			{
				var gcd = Gcd(Math.Abs(num), den);
				if (gcd > 1)
				{
					num /= gcd;
					den /= gcd;
				}
			}

			return new Rational(num, den);
		}

		private static long Gcd(long a, long b)
		{
			while (b != 0)
			{
				(a, b) = (b, a % b);
			}

			return a;
		}

		public static implicit operator Rational(int value) => new Rational(value, 1);

		public static Rational operator /(Rational left, Rational right) => new Rational(left.Numerator * right.Denominator, left.Denominator * right.Numerator);

		public static decimal operator /(decimal value, Rational divisor) => value * divisor.Denominator / divisor.Numerator;

		public static explicit operator double(Rational value) => (double)value.Numerator / value.Denominator;

		public static explicit operator float(Rational value) => (float)value.Numerator / value.Denominator;

		public static explicit operator decimal(Rational value) => (decimal)value.Numerator / value.Denominator;

		public static bool operator ==(Rational left, Rational right) => left.Equals(right);

		public static bool operator !=(Rational left, Rational right) => !left.Equals(right);

		public bool Equals(Rational other)
		{
			return (decimal)Numerator * other.Denominator == (decimal)other.Numerator * Denominator;
		}

		public override bool Equals(object obj) => obj is Rational other && Equals(other);

		public override int GetHashCode() => Denominator == 0 ? 0 : ((double)this).GetHashCode();

		public override string ToString() => $"{Numerator}{separator ?? "/"}{Denominator}";
	}
}
