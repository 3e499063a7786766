/*
 * Copies one media stream's probe data into a typed stream model, turning text fields such as
 * codec names, colour settings, ratios and pixel formats into enums and rationals.
 * ParseStreamProperties sets the shared fields first, then runs the video, audio or subtitle step
 * that matches the target's runtime type. A single ParsingContext is passed through every step and
 * collects each value that could not be turned into its type. The overall result is false if any
 * such error was recorded, but every field that could be parsed is still set.
 */
using System;
using System.Globalization;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;
using Emby.Media.Model.Types;

namespace Emby.Media.Common.DataConversion
{
    public static class StreamParser
    {
        public static Boolean ParseStreamProperties(MediaBrowser.Model.Entities.MediaStream sourceStream, StreamBase targetStream)
        {
            // The context is disposed when parsing ends, so it must not be kept after this call.
            using (var ctx = new ParsingContext(sourceStream, targetStream))
            {
                ParseBaseProperties(sourceStream, targetStream, ctx);

                // Each type check runs on its own, so a target that matched more than one type
                // would get every matching step, in this order.
                if (targetStream is VideoStream videoStream)
                    ParseVideoProperties(sourceStream, videoStream, ctx);
                if (targetStream is AudioStream audioStream)
                    ParseAudioProperties(sourceStream, audioStream, ctx);
                if (targetStream is SubtitleStream subtitleStream)
                    ParseSubtitleProperties(sourceStream, subtitleStream, ctx);

                return !ctx.HasParsingErrors;
            }
        }

        private static void ParseBaseProperties(MediaBrowser.Model.Entities.MediaStream sourceStream, StreamBase targetStream, ParsingContext ctx)
        {
            targetStream.Index = sourceStream.Index;
            targetStream.IsDefault = sourceStream.IsDefault;
            targetStream.IsForced = sourceStream.IsForced;
            targetStream.IsExternal = sourceStream.IsExternal;

            targetStream.Title = sourceStream.Title;
            targetStream.Language = sourceStream.Language;
            targetStream.Comment = sourceStream.Comment;

            targetStream.CodecTimeBase = ParseRational(sourceStream.CodecTimeBase, nameof(targetStream.CodecTimeBase), ctx);
        }

        private static void ParseVideoProperties(MediaBrowser.Model.Entities.MediaStream sourceStream, VideoStream targetStream, ParsingContext ctx)
        {
            // A codec name that is empty or unknown becomes the enum's default value rather than
            // null. An unknown name is still recorded, but under the source property name.
            targetStream.VideoCodec = ParseEnumUseAlias<VideoMediaTypes>(sourceStream.Codec, nameof(sourceStream.Codec), ctx).GetValueOrDefault();
            targetStream.TimeBase = ParseRational(sourceStream.TimeBase, nameof(targetStream.TimeBase), ctx);

            targetStream.ColorTransfer = ParseEnumUseAlias<ColorTransfers>(sourceStream.ColorTransfer, nameof(targetStream.ColorTransfer), ctx);
            targetStream.ColorPrimaries = ParseEnumUseAlias<ColorPrimaries>(sourceStream.ColorPrimaries, nameof(targetStream.ColorPrimaries), ctx);
            targetStream.ColorSpace = ParseEnumUseAlias<ColorSpaces>(sourceStream.ColorSpace, nameof(targetStream.ColorSpace), ctx);
            targetStream.VideoRange = sourceStream.VideoRange;

            targetStream.PixelFormat = ParsePixelFormat(sourceStream.PixelFormat, nameof(targetStream.PixelFormat), ctx);
            targetStream.BitsPerPixel = sourceStream.BitDepth;

            targetStream.BitRate = sourceStream.BitRate?.bps();
            targetStream.IsInterlaced = sourceStream.IsInterlaced;
            targetStream.IsAnamorphic = sourceStream.IsAnamorphic;
            targetStream.RefFrames = sourceStream.RefFrames;

            targetStream.VideoSize = GetSize(sourceStream.Width, sourceStream.Height).AsResolution();
            // Frame rates come in as numbers and go through the numeric overload, so no parsing
            // error can be recorded for them.
            targetStream.AverageFrameRate = ParseRational(sourceStream.AverageFrameRate);
            targetStream.RealFrameRate = ParseRational(sourceStream.RealFrameRate);
            targetStream.AspectRatio = ParseRational(sourceStream.AspectRatio, nameof(targetStream.AspectRatio), ctx);

            targetStream.Profile = sourceStream.Profile;
            // Up to three decimals are kept in invariant culture, so 4.1 gives "4.1" and 5.0 gives
            // "5".
            targetStream.Level = sourceStream.Level?.ToString("0.###", CultureInfo.InvariantCulture);
        }

        private static void ParseAudioProperties(MediaBrowser.Model.Entities.MediaStream sourceStream, AudioStream targetStream, ParsingContext ctx)
        {
            targetStream.AudioCodec = ParseEnumUseAlias<AudioMediaTypes>(sourceStream.Codec, nameof(sourceStream.Codec), ctx).GetValueOrDefault();
            targetStream.TimeBase = ParseRational(sourceStream.TimeBase, nameof(targetStream.TimeBase), ctx);

            targetStream.ChannelLayout = ParseEnumUseAlias<ChannelLayouts>(sourceStream.ChannelLayout, nameof(targetStream.ChannelLayout), ctx);
            // The integer rate is written as plain digits, e.g. 48000 becomes "48000", and looked
            // up like any other enum name or alias.
            targetStream.SampleRate = ParseEnumUseAlias<SampleRates>(sourceStream.SampleRate?.ToString("D"), nameof(targetStream.SampleRate), ctx);

            targetStream.BitRate = sourceStream.BitRate?.bps();
            targetStream.BitsPerSample = sourceStream.BitDepth;

            targetStream.Channels = sourceStream.Channels;
        }

        private static void ParseSubtitleProperties(MediaBrowser.Model.Entities.MediaStream sourceStream, SubtitleStream targetStream, ParsingContext ctx)
        {
            targetStream.SubtitleCodec = ParseEnumUseAlias<SubtitleMediaTypes>(sourceStream.Codec, nameof(sourceStream.Codec), ctx).GetValueOrDefault();
            targetStream.TimeBase = ParseRational(sourceStream.TimeBase, nameof(targetStream.TimeBase), ctx);

            targetStream.Extradata = sourceStream.Extradata;
        }

        /// <summary>
        /// A size is made if either side is known, and the missing side becomes 0: width 1920 with
        /// no height gives 1920x0. It is null only when both are missing.
        /// </summary>
        private static System.Drawing.Size? GetSize(Int32? width, Int32? height)
        {
            if (width.HasValue || height.HasValue)
                return new System.Drawing.Size(width ?? 0, height ?? 0);

            return null;
        }

        /// <summary>
        /// Returns null both for empty input and for unknown text, but only unknown text records an
        /// error. Input is trimmed first, so all-blank text counts as empty.
        /// </summary>
        private static T? ParseEnumUseAlias<T>(String value, String propertyName, ParsingContext ctx) where T : struct, Enum
        {
            value = value?.Trim();
            if (value.IsNotEmpty())
            {
                var result = value.EnumFromStringOrAlias<T>();
                if (result.HasValue)
                    return result;

                ctx.AddParsingError(propertyName, typeof(T), value);
            }

            return null;
        }

        /// <summary>
        /// Parse a rational value from string. the string should be split with a given delim into
        /// two parts, the 1st of which is the numerator, the 2nd the denominator
        /// </summary>
        /// <param name="value">String to parse from, e.g "24000/1234.00"</param>
        /// <param name="propertyName">The name of the property to be parse, for error reporting purpose</param>
        /// <param name="ctx">Parsing context to record any parsing errors</param>
        /// <param name="delimiter">the delimiter string which divide the numerator and denominator parts</param>
        /// <returns>The parsed <see cref="Rational" /> value, or null if input string is null or error parsing</returns>
        private static Rational? ParseRational(String value, String propertyName, ParsingContext ctx, String delimiter = "/")
        {
            value = value?.Trim();
            if (value.IsNotEmpty())
            {
                if (Rational.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var result, "/"))
                    return result;

                ctx.AddParsingError(propertyName, typeof(Rational), value);
            }

            return null;
        }

        /// <summary>
        /// The float is cast to Decimal, and a value outside the Decimal range or NaN throws
        /// instead of returning null.
        /// </summary>
        private static Rational? ParseRational(Single? value)
        {
            if (value.HasValue)
            {
                return new Rational((Decimal)value.Value, "/");
            }

            return null;
        }

        /// <summary>
        /// Never returns null. Empty input and unparsable input both give Unknown with no
        /// endianness, but only the latter records an error.
        /// </summary>
        public static PixelFormat ParsePixelFormat(String value, String propertyName, ParsingContext ctx)
        {
            if (String.IsNullOrWhiteSpace(value))
            {
                return new PixelFormat(ColorFormats.Unknown, Endian.Unspecified);
            }

            // The whole name is tried first, case-insensitively, so a format whose name itself
            // ends in "be" or "le" is matched before any suffix is removed.
            if (Enum.TryParse(value, true, out ColorFormats result))
            {
                return new PixelFormat(result, Endian.Unspecified);
            }

            // The length check leaves at least two characters once the two-letter suffix is cut
            // off.
            if (value.Length > 3 && value.EndsWith("be", StringComparison.OrdinalIgnoreCase))
            {
                value = value.Substring(0, value.Length - 2);
                if (Enum.TryParse(value, true, out result))
                {
                    return new PixelFormat(result, Endian.BigEndian);
                }
            }

            // This check runs on the value left by the step above, which is already shortened if
            // it ended in "be".
            if (value.Length > 3 && value.EndsWith("le", StringComparison.OrdinalIgnoreCase))
            {
                value = value.Substring(0, value.Length - 2);
                if (Enum.TryParse(value, true, out result))
                {
                    return new PixelFormat(result, Endian.LittleEndian);
                }
            }

            ctx.AddParsingError(propertyName, typeof(PixelFormat), value);

            return new PixelFormat(ColorFormats.Unknown, Endian.Unspecified);
        }
    }
}
