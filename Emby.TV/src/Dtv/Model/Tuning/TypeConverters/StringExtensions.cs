/*
 * String helpers used by the converters: case-insensitive search and removal of listed substrings.
 */
using System;

namespace Emby.TV.Dtv.Model.Tuning.TypeConverters
{
    public static class StringExtensions
    {
        public static bool ContainsIgnoreCase(this string src, string value)
        {
            if (String.IsNullOrEmpty(src))
            {
                return false;
            }

            // Ordinal ignore-case search; an empty value matches any non-empty src.
            return src.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public static string RemoveAndTrim(this string src, params string[] values)
        {
            if (String.IsNullOrEmpty(src))
            {
                return src;
            }

            foreach (var value in values)
            {
                // Removes each value in the given order, then trims: "1,000." with "." and ","
                // gives "1000".
                src = src.Replace(value, String.Empty);
            }

            return src.Trim();
        }
    }
}
