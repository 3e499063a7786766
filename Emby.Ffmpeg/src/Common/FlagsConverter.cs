using System;
using System.Collections.Generic;
using System.Linq;

namespace Emby.Ffmpeg.Common
{
    /// <summary>
    /// Converts between a [Flags] enum and ffmpeg's flags text, the flag names joined with '+'
    /// (such as "resend_headers+initial_discontinuity"). The enum member names are the flag names.
    /// </summary>
    public static class FlagsConverter
    {
        /// <summary>
        /// Null or empty text gives null; a name the enum lacks is skipped, a number is taken as
        /// the raw bits. A leading '+' or '-' (ffmpeg's add/remove syntax) is ignored.
        /// </summary>
        public static T? ParseAsFlags<T>(this string value) where T : struct, Enum
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            long bits = 0;
            foreach (var part in value.Split(new[] { '+', '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var name = part.Trim().TrimStart('-');
                if (long.TryParse(name, out var number))
                {
                    bits |= number;
                }
                else if (Enum.TryParse<T>(name, false, out var flag))
                {
                    bits |= Convert.ToInt64(flag);
                }
            }

            return (T)Enum.ToObject(typeof(T), bits);
        }

        /// <summary>
        /// Null gives null; zero gives "0"; otherwise the names of the single-bit members that are
        /// set, in value order, joined with '+'.
        /// </summary>
        public static string ToFlagsString<T>(this T? value) where T : struct, Enum
        {
            if (!value.HasValue)
            {
                return null;
            }

            var bits = Convert.ToInt64(value.Value);
            if (bits == 0)
            {
                return "0";
            }

            var names = new List<string>();
            foreach (var member in Enum.GetValues(typeof(T)).Cast<T>().Distinct())
            {
                var memberBits = Convert.ToInt64(member);
                if (memberBits != 0 && (memberBits & (memberBits - 1)) == 0 && (bits & memberBits) == memberBits)
                {
                    names.Add(member.ToString());
                }
            }

            return string.Join("+", names);
        }

        public static string ToFlagsString<T>(this T value) where T : struct, Enum => ToFlagsString((T?)value);
    }
}
