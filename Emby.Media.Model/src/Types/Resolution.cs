/*
 * A width-and-height pair with value equality and an ordering that compares width first, using
 * height only to break a width tie. The relational operators go through
 * Comparer<Resolution>.Default, which reaches CompareTo via IComparable<Resolution>.
 */
using System;
using System.Collections.Generic;

namespace Emby.Media.Model.Types
{
	public struct Resolution : IComparable<Resolution>, IEquatable<Resolution>
	{
		public static Resolution Empty = new Resolution(0, 0);

		private readonly int width;
		private readonly int height;

		public Resolution(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public int Width => width;

		public int Height => height;

		/// <summary>
		/// Ordering is not by pixel count: 1280x2000 sorts below 1920x1080 because 1280 &lt; 1920,
		/// even though it holds more pixels.
		/// </summary>
		public int CompareTo(Resolution other)
		{
			if (Equals(this, other))
			{
				return 0;
			}

			var widthCompare = width.CompareTo(other.width);
			return widthCompare == 0 ? height.CompareTo(other.height) : widthCompare;
		}

		public bool Equals(Resolution other)
		{
			return width == other.width && height == other.height;
		}

		/// <summary>
		/// Only a boxed Resolution can be equal. Any other type, including a ResolutionWithRate of
		/// the same size, returns false.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj != null && (obj.GetType() == GetType() && Equals((Resolution)obj));
		}

		public override int GetHashCode()
		{
			// Matches Equals: equal widths and heights always give equal hashes.
			return (width * 397) ^ height;
		}

		public static bool operator <(Resolution left, Resolution right)
		{
			return Comparer<Resolution>.Default.Compare(left, right) < 0;
		}

		public static bool operator >(Resolution left, Resolution right)
		{
			return Comparer<Resolution>.Default.Compare(left, right) > 0;
		}

		public static bool operator <=(Resolution left, Resolution right)
		{
			return Comparer<Resolution>.Default.Compare(left, right) <= 0;
		}

		public static bool operator >=(Resolution left, Resolution right)
		{
			return Comparer<Resolution>.Default.Compare(left, right) >= 0;
		}

		public override string ToString()
		{
			return $"{width}x{height}";
		}

		public static bool operator ==(Resolution left, Resolution right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(Resolution left, Resolution right)
		{
			return !left.Equals(right);
		}
	}
}
