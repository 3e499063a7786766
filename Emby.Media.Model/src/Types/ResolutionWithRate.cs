/*
 * A width, height and frame rate triple with value equality. The Resolution property drops the
 * rate to give a plain Resolution for size comparisons and ordering.
 */
using System;

namespace Emby.Media.Model.Types
{
	public struct ResolutionWithRate : IEquatable<ResolutionWithRate>
	{
		private readonly int width;
		private readonly int height;
		private readonly double frameRate;

		public ResolutionWithRate(int width, int height, double frameRate)
		{
			this.width = width;
			this.height = height;
			this.frameRate = frameRate;
		}

		public int Width => width;

		public int Height => height;

		public double FrameRate => frameRate;

		public Resolution Resolution => new Resolution(width, height);

		public bool Equals(ResolutionWithRate other)
		{
			// The rates must differ by less than double.Epsilon, the smallest positive double, so
			// in effect only identical values compare equal.
			return width == other.width && height == other.height && Math.Abs(frameRate - other.frameRate) < double.Epsilon;
		}

		public override bool Equals(object obj)
		{
			return obj != null && (obj.GetType() == GetType() && Equals((ResolutionWithRate)obj));
		}

		public override int GetHashCode()
		{
			return ((width * 397) ^ height) * 397 ^ frameRate.GetHashCode();
		}

		public override string ToString()
		{
			// N0 rounds the rate to a whole number using the current culture, so 1920x1080 at
			// 29.97 prints as 1920x1080@30.
			return $"{width}x{height}@{frameRate:N0}";
		}

		public static bool operator ==(ResolutionWithRate left, ResolutionWithRate right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(ResolutionWithRate left, ResolutionWithRate right)
		{
			return !left.Equals(right);
		}

	}
}
