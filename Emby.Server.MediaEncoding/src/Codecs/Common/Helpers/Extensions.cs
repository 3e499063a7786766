/*
 * Independent helpers for lists, GUIDs and strings.
 */
using System;
using System.Collections.Generic;

namespace Emby.Server.MediaEncoding.Codecs.Common.Helpers
{
    public static class Extensions
    {
        /// <summary>
        /// Uses List.Contains with default equality, so an item already present is not added again.
        /// </summary>
        public static void AddIfNotExists<T>(this List<T> list, T item)
        {
            if (!list.Contains(item))
            {
                list.Add(item);
            }
        }

        /// <summary>
        /// Reads the first four bytes of ToByteArray as an int in machine byte order; on
        /// little-endian hardware, 00000001-0000-0000-0000-000000000000 gives 1.
        /// </summary>
        public static int GetFirstDword(this Guid guid)
        {
            return BitConverter.ToInt32(guid.ToByteArray(), 0);
        }

        /// <summary>
        /// Null or empty input gives string.Empty rather than a bare prefix: "x".PrefixWith("-") is
        /// "-x", but "".PrefixWith("-") is "".
        /// </summary>
        public static string PrefixWith(this string value, string prefix)
        {
            if (!string.IsNullOrEmpty(value))
            {
                return $"{prefix}{value}";
            }

            return string.Empty;
        }

        public static bool IsNotEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }
    }
}
