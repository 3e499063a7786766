using System;
using System.Collections.Generic;
using System.Globalization;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Entities;

namespace Emby.Server.MediaEncoding.Codecs.Common.Helpers
{
    /// <summary>
    /// Defines the <see cref="CodecHelper" />.
    /// </summary>
    public static class CodecHelper
    {
        /// <summary>
        /// Defines the ReplaceChars.
        /// </summary>
        private const string ReplaceChars = @"!""'§$%&/()=?#'+*/-_.:,;<>|^°@´`";

        /// <summary>
        /// Defines the VideoTypeAliases map.
        /// </summary>
        private static Dictionary<string, VideoMediaTypes> VideoTypeAliases;

        /// <summary>
        /// Defines the AudioTypeAliases map.
        /// </summary>
        private static Dictionary<string, AudioMediaTypes> AudioTypeAliases;

        /// <summary>
        /// Defines the SubtitlesTypeAliases map.
        /// </summary>
        private static Dictionary<string, SubtitleMediaTypes> SubtitlesTypeAliases;

        /// <summary>
        /// Initializes static members of the <see cref="CodecHelper" /> class.
        /// </summary>
        static CodecHelper()
        {
            VideoTypeAliases = CreateAliasMap<VideoMediaTypes>();
            AudioTypeAliases = CreateAliasMap<AudioMediaTypes>();
            SubtitlesTypeAliases = CreateAliasMap<SubtitleMediaTypes>();
        }

        /// <summary>
        /// Creates a dictionary mapping extracted aliases from Enum fields to their respective values.
        /// </summary>
        /// <typeparam name="T">The required type of the T enum.</typeparam>
        /// <returns>A Map to resolve the MediaType.</returns>
        /// <exception cref="ArgumentException">It is thrown, when Aliases are not exclusive.</exception>
        private static Dictionary<string, T> CreateAliasMap<T>()
            where T : Enum
        {
            // Aliases are matched with ordinal, case-insensitive comparison, so aliases that
            // differ only in letter case count as duplicates.
            var map = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);

            foreach (T enumValue in Enum.GetValues(typeof(T)))
            {
                var aliases = enumValue.GetAliases();

                if (aliases != null)
                {
                    foreach (var alias in aliases)
                    {
                        if (!string.IsNullOrEmpty(alias))
                        {
                            if (map.ContainsKey(alias))
                            {
                                // This runs inside the static constructor, so a duplicate causes a
                                // TypeInitializationException on every later use of CodecHelper.
                                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "CreateAliasMap: Duplicate alias found: {0}", alias));
                            }

                            map.Add(alias, enumValue);
                        }
                    }
                }
            }

            return map;
        }

        /// <summary>
        /// The ParseColorFormat.
        /// </summary>
        /// <param name="colorString">The colorString<see cref="string"/>.</param>
        /// <returns>The <see cref="ColorFormats"/>.</returns>
        public static ColorFormats ParseColorFormat(string colorString)
        {
            if (string.IsNullOrWhiteSpace(colorString))
            {
                return ColorFormats.Unknown;
            }

            // An exact, case-insensitive enum name is tried first; Enum.TryParse also accepts
            // numeric strings and returns their value.
            if (Enum.TryParse(colorString, true, out ColorFormats format))
            {
                return format;
            }

            // The length check ensures a non-empty name still remains after the two-character
            // byte-order suffix is removed.
            if (colorString.Length > 3)
            {
                if (colorString.EndsWith("be", StringComparison.OrdinalIgnoreCase)
                    || colorString.EndsWith("le", StringComparison.OrdinalIgnoreCase))
                {
                    // For example, "p010le" is retried as "p010", so endianness variants map to
                    // the same member.
                    colorString = colorString[..^2];

                    if (Enum.TryParse(colorString, true, out format))
                    {
                        return format;
                    }
                }
            }

            return ColorFormats.Unknown;
        }

        /// <summary>
        /// The SanitizeCodecIdPart.
        /// </summary>
        /// <param name="part">The part<see cref="string"/>.</param>
        /// <returns>The <see cref="string"/>.</returns>
        public static string SanitizeCodecIdPart(string part)
        {
            // Spaces are removed first, so the later trim only strips other whitespace. For
            // example, "H.264 Main" becomes "H_264Main".
            part = part.Replace(" ", string.Empty, StringComparison.OrdinalIgnoreCase);

            foreach (var character in ReplaceChars)
            {
                part = part.Replace(character, '_');
            }

            part = part.Trim();

            return part;
        }

        /// <summary>
        /// The ParseVideoMediaType.
        /// </summary>
        /// <param name="mediaTypeString">The mediaTypeString <see cref="string"/>.</param>
        /// <returns>The <see cref="VideoMediaTypes"/>.</returns>
        public static VideoMediaTypes ParseVideoMediaType(string mediaTypeString)
        {
            // Unknown, null or blank input yields the enum member whose value is zero, not an
            // error.
            return ParseMediaType<VideoMediaTypes>(mediaTypeString, VideoTypeAliases).GetValueOrDefault();
        }

        /// <summary>
        /// The ParseAudioMediaType.
        /// </summary>
        /// <param name="mediaTypeString">The mediaTypeString<see cref="string"/>.</param>
        /// <returns>The <see cref="AudioMediaTypes"/>.</returns>
        public static AudioMediaTypes ParseAudioMediaType(string mediaTypeString)
        {
            return ParseMediaType<AudioMediaTypes>(mediaTypeString, AudioTypeAliases).GetValueOrDefault();
        }

        /// <summary>
        /// The ParseSubtitleMediaType.
        /// </summary>
        /// <param name="mediaTypeString">The mediaTypeString<see cref="string"/>.</param>
        /// <returns>The <see cref="SubtitleMediaTypes"/>.</returns>
        public static SubtitleMediaTypes ParseSubtitleMediaType(string mediaTypeString)
        {
            return ParseMediaType<SubtitleMediaTypes>(mediaTypeString, SubtitlesTypeAliases).GetValueOrDefault();
        }

        /// <summary>
        /// The GetBitDepth.
        /// </summary>
        /// <param name="videoStream">The videoStream <see cref="MediaStream"/>.</param>
        /// <returns>The <see cref="int?"/>.</returns>
        public static int? GetBitDepth(MediaStream videoStream)
        {
            var format = ParseColorFormat(videoStream.PixelFormat);
            // A bit depth known from the pixel format takes precedence over the depth reported on
            // the stream.
            var bitDepth = format.GetBitDepth() ?? videoStream.BitDepth;

            return bitDepth;
        }

        /// <summary>
        /// The ParseMediaType.
        /// </summary>
        /// <typeparam name="T">The required type of the T enum.</typeparam>
        /// <param name="mediaTypeString">The mediaTypeString<see cref="string"/>.</param>
        /// <param name="aliasMap">The aliasMap<see cref="Dictionary{string, T}"/>.</param>
        /// <returns>The <see cref="T?"/>.</returns>
        private static T? ParseMediaType<T>(string mediaTypeString, Dictionary<string, T> aliasMap)
            where T : struct, Enum
        {
            if (string.IsNullOrWhiteSpace(mediaTypeString))
            {
                return null;
            }

            // Enum member names cannot start with a digit, so for example "264" is looked up as
            // "_264". This also prevents a numeric string from parsing as a raw value.
            if (char.IsNumber(mediaTypeString, 0))
            {
                mediaTypeString = '_' + mediaTypeString;
            }

            if (Enum.TryParse(mediaTypeString, true, out T type))
            {
                return type;
            }

            if (Enum.TryParse(mediaTypeString, true, out T definedType))
            {
                return definedType;
            }

            // Aliases are consulted only after the name lookup fails, so a member name always
            // takes precedence over an alias.
            if (aliasMap.TryGetValue(mediaTypeString, out T alias))
            {
                return alias;
            }

            return null;
        }
    }
}
