/*
 * Describes the libvpx VP8 software encoder, which accepts YUV 4:2:0 with or without alpha and
 * maps profile 0 to level 0. Its command builder turns a requested bitrate into target, cap and
 * buffer arguments. It also builds a fixed quality string around a CRF taken from the setting or
 * from GetDefaultSetting, which has a default of 10.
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
    public class VideoEncoderVp8LibVpx : VideoEncoderVp8Base
    {
        public class VideoEncoderVp8LibVpxCommands : VideoEncoderCommandsVp8
        {
            /// <summary>
            /// The cap and target both equal the requested rate and the buffer is twice that, after
            /// a leading space; for example, 2000000 bps gives " -maxrate:v 2000000 -bufsize:v
            /// 4000000 -b:v 2000000". With no requested bitrate, nothing is added.
            /// </summary>
            public override string GetVideoBitrateParam(VideoEncoderBase codecBase, EncoderSetting setting, string streamSpecifier, BitRate? requestedBitRate)
            {
                if (requestedBitRate != null)
                    return string.Format(" -maxrate:v {0:D} -bufsize:v {1:D} -b:v {0:D}", requestedBitRate.Value.bps, requestedBitRate.Value.bps * 2L);

                return string.Empty;
            }

            protected override string GetQualityExtraParameters(VideoEncoderVp8Base codecBase, EncoderSetting setting)
            {
                var codec = (VideoEncoderVp8LibVpx)codecBase;

                // Get Default Setting
                var defaultSetting = codec.GetDefaultSetting();

                // The caller's CRF wins, and the default of 10 from GetDefaultSetting is used when
                // the setting or its CRF is null.
                int? crf = setting?.ConstantRateFactor ?? defaultSetting.ConstantRateFactor;

                // Values from 4 to 63 inclusive pass unchanged. A null value or one outside that
                // range, such as 3 or 70, is replaced by 10.
                if (crf == null || crf < codec.MinConstantRateFactor || crf > codec.MaxConstantRateFactor)
                    crf = 10;

                int cpu = 0;
                string minrate = "0";
                string maxrate = "50";

                cpu = Math.Min(cpu, 2);

                // With a CRF of 20, this yields "-speed 16 -quality good -profile:v 0 -slices 8
                // -crf 20 -qmin 0 -qmax 50".
                return "-speed 16 -quality good " +
                    $"-profile:v {cpu} " +
                    "-slices 8 " +
                    $"-crf {crf} -qmin {minrate} -qmax {maxrate}";
            }
        }

        public VideoEncoderVp8LibVpx() : base(
           new Vp8ProfileWithLevelList(ProfileLevelMap),
           new VideoEncoderVp8LibVpxCommands()
        )
        {
            Name = "libvpx VP8";

            SupportedColorFormats = ColorFormatList;
        }

        /// <summary>
        /// Virtual bounds that the CRF check reads through the cast codec, so a subclass can change
        /// the accepted range.
        /// </summary>
        public virtual int? MinConstantRateFactor
        {
            get
            {
                return 4;
            }
        }

        public virtual int? MaxConstantRateFactor
        {
            get
            {
                return 63;
            }
        }

        public override string FrameworkCodec
        {
            get
            {
                return "libvpx";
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
        /// Copies the base defaults into a new EncoderSetting and then sets the CRF to 10, the same
        /// value the command builder falls back to.
        /// </summary>
        public override EncoderSetting GetDefaultSetting()
        {
            var result = new EncoderSetting();
            result.CopyFrom(base.GetDefaultSetting());

            // Apply Software Setting
            result.ConstantRateFactor = 10;

            return result;
        }

        private static List<ColorFormats> ColorFormatList
        {
            get
            {
                // Each read builds a new list. Yuva420P adds an alpha plane to plain 4:2:0.
                return new List<ColorFormats>()
                {
                    ColorFormats.Yuv420P,
                    ColorFormats.Yuva420P
                };
            }
        }

        private static Vp8ProfileWithLevelList ProfileLevelMap
        {
            get
            {
                return new Vp8ProfileWithLevelList()
                {
                    { Vp8Profiles.Profile0, Vp8Levels.Level0 },
                };
            }
        }
    }
}
