using System;
using System.IO;
using Emby.Media.Model.Types;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Serialization;

namespace Emby.Media.Common.Extensions
{
    public static class Extensions
    {
        /// <summary>
        /// This will add the item to the ist if it doesn't already exist
        /// </summary>
        /// <param name="list"></param>
        /// <param name="item"></param>
        /// <typeparam name="T"></typeparam>
        public static void AddIfNotExists<T>(this System.Collections.Generic.List<T> list, T item)
        {
            // Contains uses the type's equality and scans the whole list, so each call costs time
            // proportional to its length.
            if (list.Contains(item)) return;
            list.Add(item);
        }

        /// <summary>
        /// This will return the first four bytes of a guid as an INt32
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static int GetFirstDword(this Guid guid)
        {
            // Reads the first four bytes of ToByteArray in machine byte order, so the result
            // depends on the platform's endianness.
            return BitConverter.ToInt32(guid.ToByteArray(), 0);
        }
        
        /// <summary>
        /// This will take a guid and return the first 6 characters as a more readable string
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static string GetFriendlyString(this Guid guid) => guid.ToString("N").Substring(0,6).ToUpperInvariant();

        /// <summary>
        /// This will prefix a string
        /// </summary>
        /// <param name="value"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        public static string PrefixWith(this string value, string prefix) => string.IsNullOrEmpty(value) ? String.Empty : $"{prefix}{value}";

        public static bool IsNotEmpty(this string value) => !string.IsNullOrEmpty(value);

        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);
        
        /// <summary>
        /// Upper-cases only the first character using the current culture; null or empty input
        /// comes back unchanged.
        /// </summary>
        public static string Capitalize(this string value) => value.IsNotEmpty() ? value[0].ToString().ToUpper() + (value.Length > 1 ? value.Substring(1) : String.Empty) : value;

        /// <summary>
        /// Keeps width over height as given, e.g. 1920x1080 gives 1920/1080.
        /// </summary>
        public static Rational AsRational(this Resolution resolution) => new Rational(resolution.Width, resolution.Height, "/");

        public static Resolution AsResolution(this System.Drawing.Size size) => new Resolution(size.Width, size.Height);

        public static Resolution? AsResolution(this System.Drawing.Size? size) => size?.AsResolution();

        public static T JsonClone<T>(this T obj, IJsonSerializer jsonSerializer)
        {
            using (var memoryStream = new MemoryStream())
            {
                jsonSerializer.SerializeToStream(obj, memoryStream);
                // Rewind after writing, or the read would start at the end of the stream.
                memoryStream.Position = 0;
                return jsonSerializer.DeserializeFromStream<T>(memoryStream);
            }
        }
    }
}
