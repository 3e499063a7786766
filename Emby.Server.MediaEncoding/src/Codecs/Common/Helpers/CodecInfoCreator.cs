/*
 * Builds a text summary of a video codec's capabilities. CreateCodecInfo collects the codec
 * description and three summary lines from the private helpers, drops the blank ones, applies the
 * line prefix to each and joins them with newlines. Each helper joins its fragments with " - " and
 * returns an empty string, or null for profiles, when nothing applies, so that part simply
 * disappears from the output. An exception raised anywhere in the process comes back as a one-line
 * message instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;

namespace Emby.Server.MediaEncoding.Codecs.Common.Helpers
{
    /// <summary>
    /// Defines the <see cref="CodecInfoCreator" />
    /// </summary>
    public static class CodecInfoCreator
    {
        /// <summary>
        /// The CreateCodecInfo
        /// </summary>
        /// <param name="codec">The codec<see cref="VideoCodecBase"/></param>
        /// <param name="linePrefix">The linePrefix<see cref="string"/></param>
        /// <returns>The <see cref="string"/></returns>
        public static string CreateCodecInfo(VideoCodecBase codec, string linePrefix)
        {
            // Exceptions, such as one from a null codec or a null profile entry, are caught so
            // callers building a report always get a string back.
            try
            {
                var infos = new List<string>() { codec.Description, CreateCodecInfo1(codec), CreateCodecInfo2(codec), CreateProfilesInfo(codec) };

                // Blank entries are filtered out before PrefixWith runs, so a codec that has only
                // a description produces a single line and no prefixed empty lines.
                infos = infos
                    .Where(e => !string.IsNullOrWhiteSpace(e))
                    .Select(l => l.PrefixWith(linePrefix))
                    .ToList();

                return string.Join(Environment.NewLine, infos);
            }
            catch (Exception ex)
            {
                return string.Format(CultureInfo.InvariantCulture, "CreateCodecInfo failed: {0}", ex.Message);
            }
        }

        /// <summary>
        /// The CreateCodecInfo1
        /// </summary>
        /// <param name="codec">The codec<see cref="VideoCodecBase"/></param>
        /// <returns>The <see cref="string"/></returns>
        private static string CreateCodecInfo1(VideoCodecBase codec)
        {
            // Each fragment is added only when its source value is known, so a codec with no
            // limits set yields an empty string.
            var result = new List<string>();

            if (codec.MaxBitRate.HasValue)
            {
                result.Add(string.Format(CultureInfo.InvariantCulture, "Max Bitrate: {0}", codec.MaxBitRate.Value));
            }

            // With both ranges known, min 96x96 and max 4096x2304 give "Frame Sizes:
            // 96x96...4096x2304"; with only the min known, "Frame Sizes: 96x96".
            var sizes = new List<string>();
            if (codec.MinWidth.HasValue && codec.MinHeight.HasValue)
            {
                sizes.Add(string.Format(CultureInfo.InvariantCulture, "{0}x{1}", codec.MinWidth, codec.MinHeight));
            }

            if (codec.MaxWidth.HasValue && codec.MaxHeight.HasValue)
            {
                // The "max " marker is used only when no minimum size precedes it, giving "Frame
                // Sizes: max 4096x2304".
                var pre = sizes.Any() ? string.Empty : "max ";
                sizes.Add(string.Format(CultureInfo.InvariantCulture, "{0}{1}x{2}", pre, codec.MaxWidth, codec.MaxHeight));
            }

            if (sizes.Count > 0)
            {
                result.Add(string.Format(CultureInfo.InvariantCulture, "Frame Sizes: {0}", string.Join("...", sizes)));
            }

            if (codec.WidthAlignment.HasValue)
            {
                result.Add(string.Format(CultureInfo.InvariantCulture, "Width Alignment: {0}", codec.WidthAlignment));
            }

            if (codec.HeightAlignment.HasValue)
            {
                result.Add(string.Format(CultureInfo.InvariantCulture, "Height Alignment: {0}", codec.HeightAlignment));
            }

            return string.Join(" - ", result);
        }

        /// <summary>
        /// The CreateCodecInfo2
        /// </summary>
        /// <param name="codec">The codec<see cref="VideoCodecBase"/></param>
        /// <returns>The <see cref="string"/></returns>
        private static string CreateCodecInfo2(VideoCodecBase codec)
        {
            var result = new List<string>();
            // Bit depths come from two sources, profile definitions and color formats, and can
            // repeat across them.
            var bitDepths = new List<int>();

            if (codec.MaxInstanceCount.HasValue)
            {
                result.Add(string.Format(CultureInfo.InvariantCulture, "Max Instances: {0}", codec.MaxInstanceCount));
            }

            if (codec.SupportedColorFormatStrings?.Count > 0)
            {
                result.Add(string.Format(CultureInfo.InvariantCulture, "Color Formats: {0}", string.Join(", ", codec.SupportedColorFormatStrings)));
            }

            if (codec.ProfileAndLevelInformation?.Count > 0)
            {
                var levelBitDepths = codec.ProfileAndLevelInformation
                    .SelectMany(e => e.Profile.BitDepths)
                    .Distinct();

                bitDepths.AddRange(levelBitDepths);
            }

            if (codec.SupportedColorFormats?.Count > 0)
            {
                // Color formats whose bit depth is unknown are skipped rather than counted.
                var colorFormatBitDepths = codec.SupportedColorFormats
                    .Select(e => e.GetBitDepth())
                    .Where(e => e.HasValue)
                    .Select(e => e.Value)
                    .Distinct();

                bitDepths.AddRange(colorFormatBitDepths);
            }

            if (bitDepths.Any())
            {
                // Sorting and de-duplicating the merged list turns profiles {10, 8} plus color
                // formats {8} into "Bit Depths: 8, 10".
                bitDepths = bitDepths.OrderBy(e => e).Distinct().ToList();
                result.Add(string.Format(CultureInfo.InvariantCulture, "Bit Depths: {0}", string.Join(", ", bitDepths)));
            }

            return string.Join(" - ", result);
        }

        /// <summary>
        /// The CreateProfilesInfo
        /// </summary>
        /// <param name="codec">The codec<see cref="VideoCodecBase"/></param>
        /// <returns>The <see cref="string"/></returns>
        private static string CreateProfilesInfo(VideoCodecBase codec)
        {
            // Returning null here has the same effect as an empty string, because the caller's
            // blank filter drops both.
            if (codec.ProfileAndLevelInformation == null || codec.ProfileAndLevelInformation.Count == 0)
            {
                return null;
            }

            var result = new List<string>();
            foreach (var pri in codec.ProfileAndLevelInformation)
            {
                // Each entry reads "profile (level description)", with the profile shown through
                // its string form.
                result.Add(string.Format(CultureInfo.InvariantCulture, "{0} ({1})", pri.Profile, pri.Level.Description));
            }

            return string.Format(CultureInfo.InvariantCulture, "Profiles: {0}", string.Join(", ", result));
        }
    }
}
