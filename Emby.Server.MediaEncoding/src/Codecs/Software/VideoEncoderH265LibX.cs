/*
 * Describes a software HEVC encoder that uses ffmpeg's libx265. The nested command builder turns a
 * requested bitrate into rate caps and turns the CRF from the caller's setting, or else from
 * GetDefaultSetting, into a -crf argument kept within 0 to 51. The supported color formats,
 * presets and profile-to-level map come from static properties, and each read of them builds a new
 * list. Defaults build on the base defaults, replacing the preset with Veryfast and the CRF with
 * 28.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using VideoMediaTypes = Emby.Media.Model.Enums.VideoMediaTypes;

namespace Emby.Server.MediaEncoding.Codecs.Software
{
    public class VideoEncoderH265LibX : VideoEncoderHevcBase
    {
        public class LibX264Commands : VideoEncoderCommandsHevc
        {
            /// <summary>
            /// Only a cap and a buffer are written, with the buffer at twice the rate; for example,
            /// 4000000 bps gives "-maxrate 4000000 -bufsize 8000000". The 2L makes the product at
            /// least 64-bit. With no requested bitrate, nothing is added.
            /// </summary>
            public override string GetVideoBitrateParam(VideoEncoderBase codecBase, EncoderSetting setting, string streamSpecifier, BitRate? requestedBitRate)
            {
                if (requestedBitRate != null)
                    return string.Format("-maxrate {0:D} -bufsize {1:D}", requestedBitRate.Value.bps, requestedBitRate.Value.bps * 2L);

                return string.Empty;
            }

            /// <summary>
            /// The cast requires the codec passed in to be this encoder type or a subclass of it,
            /// or an InvalidCastException is thrown.
            /// </summary>
            protected override string GetQualityExtraParameters(VideoEncoderHevcBase codecBase, EncoderSetting setting)
            {
                var codec = (VideoEncoderH265LibX)codecBase;

                // Get Default Setting
                var defaultSetting = codec.GetDefaultSetting();

                // Get Setting Value
                int? crf = setting?.ConstantRateFactor ?? defaultSetting.ConstantRateFactor;

                string result = string.Empty;
                // Values from 0 to 51 inclusive are kept, except that 0 is raised to 1, so 0 gives
                // "-crf 1" and 30 gives "-crf 30". A null value or one outside the range, such as
                // 60, falls back to "-crf 23".
                if (crf != null && crf >= codec.MinConstantRateFactor && crf <= codec.MaxConstantRateFactor)
                    result += string.Format("-crf {0:D}", Math.Max(crf.Value, 1));
                else
                    result += "-crf 23";

                result += " -x264opts:0 subme=0:me_range=4:rc_lookahead=10:me=dia:no_chroma_me:8x8dct=0:partitions=none";

                return result;
            }

            protected override string GetPixFmtParam(VideoEncoderHevcBase codecBase, EncoderSetting setting)
            {
                // No pixel format is forced, so the encoder keeps the format the colour conversion
                // step chose, a 10-bit one included.
                return string.Empty;
            }
        }

        public VideoEncoderH265LibX() : base(
           new HevcProfileWithLevelList(ProfileLevelMap),
           new LibX264Commands()
        )
        {
            Name = "libx264 Software Encoder";

            // Allows 8-bit through 12-bit planar YUV in 4:2:0, 4:2:2 and 4:4:4, plus NV12.
            SupportedColorFormats = ColorFormatList;
        }

        public override IReadOnlyList<HevcPresets> SupportedPresets
        {
            get
            {
                // Wraps a newly built list on each read, so callers cannot change the stored
                // presets.
                return PresetList.AsReadOnly();
            }
        }

        /// <summary>
        /// Virtual bounds that the CRF check above reads through the cast codec, so a subclass can
        /// widen or narrow the accepted range.
        /// </summary>
        public virtual int? MinConstantRateFactor
        {
            get
            {
                return 0;
            }
        }

        public virtual int? MaxConstantRateFactor
        {
            get
            {
                return 51;
            }
        }

        public override string FrameworkCodec
        {
            get
            {
                return "libx265";
            }
        }

        public override bool IsHardwareCodec
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Starts from a fresh EncoderSetting filled from the base defaults and then overrides two
        /// fields, so the base result is not the object being changed. The preset is stored as the
        /// enum's name, "Veryfast".
        /// </summary>
        public override EncoderSetting GetDefaultSetting()
        {
            var result = new EncoderSetting();
            result.CopyFrom(base.GetDefaultSetting());

            // Apply Software Setting
            result.Preset = HevcPresets.Veryfast.ToString();
            result.ConstantRateFactor = 28;

            return result;
        }

        private static List<ColorFormats> ColorFormatList
        {
            get
            {
                return new List<ColorFormats>()
                {
                    ColorFormats.Yuv420P,
                    ColorFormats.Yuv420P9Le,
                    ColorFormats.Yuv420P10Le,
                    ColorFormats.Yuv420P12Le,
                    ColorFormats.Yuv422P,
                    ColorFormats.Yuv422P9Le,
                    ColorFormats.Yuv422P10Le,
                    ColorFormats.Yuv422P12Le,
                    ColorFormats.Yuv444P,
                    ColorFormats.Yuv444P9Le,
                    ColorFormats.Yuv444P10Le,
                    ColorFormats.Yuv444P12Le,
                    ColorFormats.Nv12
                };
            }
        }

        private static List<HevcPresets> PresetList
        {
            get
            {
                return new List<HevcPresets>()
                {
                    HevcPresets.Ultrafast,
                    HevcPresets.Superfast,
                    HevcPresets.Veryfast,
                    HevcPresets.Faster,
                    HevcPresets.Fast,
                    HevcPresets.Medium,
                    HevcPresets.Slow,
                    HevcPresets.Slower,
                    HevcPresets.Veryslow,
                    HevcPresets.Placebo
                };
            }
        }

        private static HevcProfileWithLevelList ProfileLevelMap
        {
            get
            {
                // Both profiles map to the same level entry.
                return new HevcProfileWithLevelList()
                {
                    { HevcProfiles.Main,        HevcLevels.Levelg },
                    { HevcProfiles.Main10Intra, HevcLevels.Levelg },
                };
            }
        }
    }
}
