/*
 * Shorthand extension methods that turn int, double and decimal numbers into TimeSpan values, with
 * nullable variants for the seconds conversion.
 */
using System;

namespace Emby.Media.Common.Extensions
{
    public static class TimeSpanExtensions
    {
        public static TimeSpan ms(this int value) => TimeSpan.FromMilliseconds(value);

        public static TimeSpan seconds(this int value) => TimeSpan.FromSeconds(value);

        public static TimeSpan minutes(this int value) => TimeSpan.FromMinutes(value);

        public static TimeSpan hours(this int value) => TimeSpan.FromHours(value);

        public static TimeSpan days(this int value) => TimeSpan.FromDays(value);

        public static TimeSpan ms(this double value) => TimeSpan.FromMilliseconds(value);

        public static TimeSpan seconds(this double value) => TimeSpan.FromSeconds(value);

        public static TimeSpan minutes(this double value) => TimeSpan.FromMinutes(value);

        public static TimeSpan hours(this double value) => TimeSpan.FromHours(value);

        public static TimeSpan days(this double value) => TimeSpan.FromDays(value);

        /// <summary>
        /// Goes through ticks rather than FromSeconds. The product is cast to long, which truncates
        /// toward zero, so 1.23456789 seconds gives 12,345,678 ticks and drops the last 0.9 tick.
        /// </summary>
        public static TimeSpan SecondsAsTimeSpan(this double dbl) => TimeSpan.FromTicks((long)(dbl * TimeSpan.TicksPerSecond));

        /// <summary>
        /// A null input gives null; otherwise the plain overload is used.
        /// </summary>
        public static TimeSpan? SecondsAsTimeSpan(this double? dbl) => dbl.HasValue ? dbl.Value.SecondsAsTimeSpan() : (TimeSpan?)null;

        /// <summary>
        /// Decimal multiplication keeps the fraction exact before truncation. A product outside the
        /// long range makes the cast throw OverflowException.
        /// </summary>
        public static TimeSpan SecondsAsTimeSpan(this decimal dec) => TimeSpan.FromTicks((long)(dec * TimeSpan.TicksPerSecond));

        public static TimeSpan? SecondsAsTimeSpan(this decimal? dec) => dec.HasValue ? dec.Value.SecondsAsTimeSpan() : (TimeSpan?)null;
    }
}
