/*
 * Describes the libx264 software H.264 encoder: its presets, color formats, profile and level
 * caps, CRF range and default setting, and the ffmpeg argument fragments it contributes. The
 * nested LibX264Commands is handed to the base class and builds the bitrate, quality and
 * pixel-format fragments. The quality fragment reads this codec's default setting and CRF bounds,
 * so it only works when codecBase is a VideoEncoderH264LibX. Defaults are the Veryfast preset at
 * CRF 23.
 */
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Extensions;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using System.Collections.Generic;
using System;

namespace Emby.Server.MediaEncoding.Codecs.Software
{
    public class VideoEncoderH264LibX : VideoEncoderH264Base
    {
        /// <summary>
        /// Encoder Command Sets for this codec.
        /// </summary>
        public class LibX264Commands : VideoEncoderCommandsH264
        {
            /// <inheritdoc />
            public override string GetVideoBitrateParam(VideoEncoderBase codecBase, EncoderSetting setting, string streamSpecifier, BitRate? requestedBitRate)
            {
                // A requested rate caps the peak and sets a buffer twice that size, e.g. 4000000
                // bps gives "-maxrate 4000000 -bufsize 8000000"; this fragment sets no average
                // rate, and with no request it is empty.
                if (requestedBitRate.HasValue)
                {
                    return string.Format(
                        "-maxrate {0:D} -bufsize {1:D}",
                        requestedBitRate.Value.bps,
                        requestedBitRate.Value.bps * 2);
                }

                return string.Empty;
            }

            /// <summary>
            /// Get Quality / CRF extra parameters list.
            /// </summary>
            /// <param name="codecBase">The Codec.</param>
            /// <param name="setting">Any requested custom setting.</param>
            /// <returns>String being all required parameters and values or <see cref="string.Empty"/>.</returns>
            protected override string GetQualityExtraParameters(VideoEncoderH264Base codecBase, EncoderSetting setting)
            {
                // The cast throws InvalidCastException if these commands are attached to any other
                // H.264 encoder type.
                var h264Codec = (VideoEncoderH264LibX)codecBase;

                var currentSetting = h264Codec.GetDefaultSetting();

                // The request's CRF wins; when setting is null or its CRF is null, the default of
                // 23 from GetDefaultSetting is used.
                var rate = setting?.ConstantRateFactor ?? currentSetting.ConstantRateFactor;

                var extraParams = string.Empty;

                // Only values from 0 to 51 are used, and Math.Max lifts 0 to 1: 0 gives "-crf 1",
                // 30 gives "-crf 30", and 60 or null falls to the else branch.
                if (rate.HasValue && rate.Value >= h264Codec.MinConstantRateFactor && rate.Value <= h264Codec.MaxConstantRateFactor)
                {
                    extraParams += string.Format("-crf {0:D}", Math.Max(rate.Value, 1));
                }
                else
                {
                    // Out-of-range or missing values fall back to CRF 23, the same value as the
                    // default setting.
                    extraParams += "-crf 23";
                }

                // Appended in every case, after the CRF with a leading space; these x264 options
                // choose the cheapest motion search and partition settings.
                extraParams += " -x264opts:0 subme=0:me_range=4:rc_lookahead=10:me=dia:no_chroma_me:8x8dct=0:partitions=none";
                return extraParams;
            }

            /// <summary>
            /// Gets the pixel format param.
            /// </summary>
            /// <param name="codecBase">The codec base.</param>
            /// <param name="setting">The setting.</param>
            /// <returns>System.String.</returns>
            protected override string GetPixFmtParam(VideoEncoderH264Base codecBase, EncoderSetting setting)
            {
                // yuv420p is returned whatever the setting holds; the trailing space is part of
                // the fragment.
                return "-pix_fmt yuv420p ";
            }
        }

        /// <summary>
        /// The profile and level map and the command set are given to the base class, which serves
        /// them for this encoder.
        /// </summary>
        public VideoEncoderH264LibX() : base(new AvcProfileWithLevelList(ProfileLevelMap), new LibX264Commands())
        {
            Name = "libx264 Software Encoder";
            SupportedColorFormats = ColorFormatList;
        }

        /// <inheritdoc />
        public override IReadOnlyList<AvcPresets> SupportedPresets => PresetList.AsReadOnly();

        /// <summary>
        /// Minimum Value for CRF.
        /// </summary>
        public virtual int? MinConstantRateFactor => 0;

        /// <summary>
        /// Maximum Value for CRF.
        /// </summary>
        public virtual int? MaxConstantRateFactor => 51;

        /// <inheritdoc />
        public override string FrameworkCodec => "libx264";

        /// <inheritdoc />
        public override bool IsHardwareCodec => false;
        
        /// <inheritdoc />
        public override EncoderSetting GetDefaultSetting()
        {
            var setting = new EncoderSetting();
            // Base defaults are copied first, so only Preset and CRF differ from them.
            setting.CopyFrom(base.GetDefaultSetting());

            // The preset is stored as the enum name string, "Veryfast".
            setting.Preset = AvcPresets.Veryfast.ToString();
            setting.ConstantRateFactor = 23;

            return setting;
        }

        /// <summary>
        /// Each access builds a new list, so SupportedColorFormats receives its own copy.
        /// </summary>
        private static List<ColorFormats> ColorFormatList => new List<ColorFormats>()
        {
            ColorFormats.Yuv420P,
            ColorFormats.Yuvj420P,
            ColorFormats.Yuv422P,
            ColorFormats.Yuvj422P,
            ColorFormats.Yuv444P,
            ColorFormats.Yuvj444P,
            ColorFormats.Nv12,
            ColorFormats.Nv21,
            ColorFormats.Yuv420P10Le,
            ColorFormats.Yuv422P10Le,
            ColorFormats.Yuv444P10Le,
            ColorFormats.P010Le,
            ColorFormats.Gbrp
        };

        /// <summary>
        /// Ordered from fastest to slowest; SupportedPresets wraps a freshly built list on every
        /// access.
        /// </summary>
        private static List<AvcPresets> PresetList => new List<AvcPresets>()
        {
            AvcPresets.Ultrafast,
            AvcPresets.Superfast,
            AvcPresets.Veryfast,
            AvcPresets.Faster,
            AvcPresets.Fast,
            AvcPresets.Medium,
            AvcPresets.Slow,
            AvcPresets.Slower,
            AvcPresets.Veryslow,
        };

        /// <summary>
        /// Every listed profile, including High 10, is capped at Level 5.2; each access builds a
        /// new map.
        /// </summary>
        private static AvcProfileWithLevelList ProfileLevelMap
        {
            get
            {
                var opts = new AvcProfileWithLevelList
                {
                    { AvcProfiles.Constrained_baseline, AvcLevels.Level_5_2 },
                    { AvcProfiles.Baseline, AvcLevels.Level_5_2 },
                    { AvcProfiles.Main, AvcLevels.Level_5_2 },
                    { AvcProfiles.High, AvcLevels.Level_5_2 },
                    { AvcProfiles.Extended, AvcLevels.Level_5_2 },
                    { AvcProfiles.High_10, AvcLevels.Level_5_2 }
                };

                return opts;
            }
        }
    }
}
