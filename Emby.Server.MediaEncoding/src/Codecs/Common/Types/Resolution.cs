/*
 * Value types for a frame size and for a frame size with a frame rate. Resolution orders by width
 * first and uses height only to break ties. ResolutionWithRate has equality but no ordering, and
 * exposes its size as a Resolution for comparisons. Both print as "WxH", and the rated one adds
 * "@rate".
 */
using System;
using System.Collections.Generic;

namespace Emby.Server.MediaEncoding.Codecs.Common.Types
{
    public struct Resolution : IComparable<Resolution>, IEquatable<Resolution>
    {
        private readonly int width;

        private readonly int height;

        public Resolution(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int Width => width;

        public int Height => height;

        public int CompareTo(Resolution other)
        {
            if (ReferenceEquals(this, other))
            {
                return 0;
            }

            // Width decides first, so 1280x1024 sorts before 1920x800 even though it has more
            // rows. Height only breaks ties between equal widths.
            var comparison = width.CompareTo(other.width);
            if (comparison == 0)
            {
                comparison = height.CompareTo(other.height);
            }

            return comparison;
        }

        public bool Equals(Resolution other) => width == other.width && height == other.height;

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            return obj.GetType() == GetType() && Equals((Resolution)obj);
        }

        /// <summary>
        /// Equal values give equal hashes, because Equals compares the same two fields.
        /// </summary>
        public override int GetHashCode() => (width * 397) ^ height;

        public static bool operator <(Resolution left, Resolution right)
            => Comparer<Resolution>.Default.Compare(left, right) < 0;

        public static bool operator >(Resolution left, Resolution right)
            => Comparer<Resolution>.Default.Compare(left, right) > 0;

        public static bool operator <=(Resolution left, Resolution right)
            => Comparer<Resolution>.Default.Compare(left, right) <= 0;

        public static bool operator >=(Resolution left, Resolution right)
            => Comparer<Resolution>.Default.Compare(left, right) >= 0;

        public override string ToString() => $"{width}x{height}";

        public static bool operator ==(Resolution left, Resolution right) => left.Equals(right);

        public static bool operator !=(Resolution left, Resolution right) => !left.Equals(right);
    }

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

        /// <summary>
        /// Builds a new value on each call. Use it for ordering, since this struct has no CompareTo
        /// of its own.
        /// </summary>
        public Resolution Resolution => new Resolution(width, height);

        /// <summary>
        /// Only a difference of zero is smaller than double.Epsilon, so frame rates must match
        /// exactly. 29.97 and 29.970001 are not equal, and a NaN rate never equals itself.
        /// </summary>
        public bool Equals(ResolutionWithRate other)
            => width == other.width && height == other.height && Math.Abs(frameRate - other.frameRate) < double.Epsilon;

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            return obj.GetType() == GetType() && Equals((ResolutionWithRate)obj);
        }

        public override int GetHashCode() => ((width * 397) ^ height) * 397 ^ frameRate.GetHashCode();

        public override string ToString() => $"{width}x{height}@{frameRate:N0}";

        public static bool operator ==(ResolutionWithRate left, ResolutionWithRate right) => left.Equals(right);

        public static bool operator !=(ResolutionWithRate left, ResolutionWithRate right) => !left.Equals(right);
    }
}
