/*
 * Chooses max width and height caps for a video transcode from the input stream's stats and the
 * output bitrate. When the scaled output bitrate can carry the input bitrate, no bitrate-driven
 * downscale happens: caps are cleared if the input already fits them, and otherwise the caller's
 * caps come back unchanged. When it cannot, a fixed bitrate ladder picks a width ceiling, and any
 * cap the input already fits under is then dropped. ResolutionOptions carries the result, where
 * null means no limit on that axis, and ResolutionConfiguration is one rung of the ladder.
 */
using System.Collections.Generic;
using System.Linq;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Server.MediaEncoding.Encoder
{
    /// <summary>
    /// The sole purpose of this class is to return low level resolution and target bitrates for specified output resolution and way more for specified input stream resolution.
    /// That means, if the specified input resolution already suits for output bitrate, <code>ResolutionOptions.MaxWidth</code> or <code>ResolutionOptions.MaxHeight</code> will be filled with <code>null</code>.
    /// </summary>
    public class ResolutionNormalizer
    {
        /// <summary>
        /// Rungs must stay in ascending bitrate order, because GetResolutionConfiguration stops at
        /// the first rung whose MaxBitrate reaches the output bitrate.
        /// </summary>
        private static readonly ResolutionConfiguration[] Configurations = new[]
        {
            new ResolutionConfiguration(426, 320000),
            new ResolutionConfiguration(640, 400000),
            new ResolutionConfiguration(720, 950000),
            new ResolutionConfiguration(1280, 2500000),
            new ResolutionConfiguration(1920, 3600000),
            new ResolutionConfiguration(3840, 35000000),
        };

        public static ResolutionOptions Normalize(int? inputBitrate, int? inputWidth, int? inputHeight, string outputVideoCodec, int outputBitrate, double bitrateScaleFactor, int? maxWidth, int? maxHeight)
        {
            // The video share of the bitrate. For example, 4000000 / 1.25 = 3200000.
            // Convert.ToInt32 rounds to the nearest integer and throws OverflowException when the
            // quotient is outside the int range, as it is with a zero scale factor.
            var outputVideoBitrate = System.Convert.ToInt32(outputBitrate / bitrateScaleFactor);

            if (inputBitrate.HasValue && outputVideoBitrate >= inputBitrate.Value)
            {
                // The caps are cleared when both are set and both cover the input dimensions.
                if (inputWidth.HasValue && maxWidth.HasValue && maxWidth.Value >= inputWidth.Value && inputHeight.HasValue && maxHeight.HasValue && maxHeight.Value >= inputHeight.Value)
                {
                    return new()
                    {
                        MaxWidth = null,
                        MaxHeight = null
                    };
                }

                // The caps are also cleared when only a width cap is given and it covers the input
                // width.
                if (inputWidth.HasValue && maxWidth.HasValue && maxWidth.Value >= inputWidth.Value && !maxHeight.HasValue)
                {
                    return new()
                    {
                        MaxWidth = null,
                        MaxHeight = null
                    };
                }

                // The caps are also cleared when only a height cap is given and it covers the
                // input height.
                if (!maxWidth.HasValue && inputHeight.HasValue && maxHeight.HasValue && maxHeight.Value >= inputHeight.Value)
                {
                    return new()
                    {
                        MaxWidth = null,
                        MaxHeight = null
                    };
                }

                // Unknown input dimensions, a cap below the input, or no caps at all fall through
                // here, and the caller's caps are returned as they are.
                return new()
                {
                    MaxWidth = maxWidth,
                    MaxHeight = maxHeight,
                };
            }

            // The ladder is looked up with the raw outputBitrate, not the scaled video bitrate.
            var resolutionConfiguration = GetResolutionConfiguration(outputBitrate);
            if (resolutionConfiguration is not null)
            {
                var configuredMaxWidth = maxWidth;
                // For example, an output of 3000000 maps to the 1280 rung. A caller width of 1920
                // becomes min(1280, 1920) = 1280, and a null caller width becomes 1280.
                maxWidth = System.Math.Min(resolutionConfiguration.MaxWidth, maxWidth ?? resolutionConfiguration.MaxWidth);

                // The caller's height cap is dropped only when the ladder actually lowered a width
                // the caller supplied, leaving the width as the single limit.
                if (configuredMaxWidth.HasValue && configuredMaxWidth.Value != maxWidth.Value)
                {
                    maxHeight = null;
                }
            }

            // A cap that already covers the input dimension is cleared; the other cap still
            // limits the output.
            if (maxWidth.HasValue && inputWidth.HasValue && maxWidth >= inputWidth.Value)
            {
                maxWidth = null;
            }

            if (maxHeight.HasValue && inputHeight.HasValue && maxHeight >= inputHeight.Value)
            {
                maxHeight = null;
            }

            return new ResolutionOptions
            {
                MaxWidth = maxWidth,
                MaxHeight = maxHeight,
            };
        }

        private static T? GetHighestLevelByBitrate<T>(int maxBitrate)
            where T : struct, System.Enum
        {
            var levels = System.Enum.GetValues(typeof(T))
                .Cast<T>()
                .Where(l => l.GetBitRate() >= (BitRate)maxBitrate)
                .OrderBy(l => l.GetOrdinal().GetValueOrDefault(9999))
                .ToList();

            return levels.Count == 0 ? null : levels.First();
        }

        /// <summary>
        /// Returns the last rung whose MaxBitrate is strictly below outputBitrate, or the first
        /// rung when outputBitrate is at or below 320000. For example, 2500000 equals the 1280
        /// rung's limit, so the 720 rung is returned. Above 35000000 no rung matches, the result is
        /// null, and no ladder cap applies.
        /// </summary>
        private static ResolutionConfiguration GetResolutionConfiguration(int outputBitrate)
        {
            ResolutionConfiguration previousResolution = null;
            foreach (var resolution in Configurations)
            {
                if (outputBitrate <= resolution.MaxBitrate)
                {
                    return previousResolution ?? resolution;
                }

                previousResolution = resolution;
            }

            return null;
        }
    }

    public class ResolutionOptions
    {
        public int? MaxWidth { get; set; }

        public int? MaxHeight { get; set; }
    }

    public class ResolutionConfiguration
    {
        public ResolutionConfiguration(int maxWidth, int maxBitrate)
        {
            MaxWidth = maxWidth;
            MaxBitrate = maxBitrate;
        }

        public int MaxWidth { get; set; }

        public int MaxBitrate { get; set; }
    }
}
