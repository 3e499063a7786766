/*
 * Describes ffmpeg's built-in MPEG-4 Part 2 software encoder, which accepts only YUV 4:2:0 planar
 * input. Its command builder overrides only the quality arguments, so bitrate handling comes from
 * the MPEG-4 base builder.
 */
using System.Collections.Generic;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using VideoMediaTypes = Emby.Media.Model.Enums.VideoMediaTypes;

namespace Emby.Server.MediaEncoding.Codecs.Software
{
    public class VideoEncoderMP4Ffmpeg : VideoEncoderMP4Base
    {
        public class FfMp4Commands : VideoEncoderCommandsMP4
        {
            /// <summary>
            /// The argument string is fixed and ignores both the codec and the setting passed in.
            /// </summary>
            protected override string GetQualityExtraParameters(VideoEncoderMP4Base codecBase, EncoderSetting setting)
            {
                // ReSharper disable StringLiteralTypo
                return "-mbd rd -flags +mv4+aic -trellis 2 -cmp 2 -subcmp 2 -bf 2";
            }
        }

        public VideoEncoderMP4Ffmpeg() : base(
           new Mpeg4ProfileWithLevelList(),
           new FfMp4Commands()
        )
        {
            Name = "MPEG-4 part 2 Software Encoder";

            SupportedColorFormats = ColorFormatList;
        }

        public override string FrameworkCodec
        {
            get
            {
                return "mpeg4";
            }
        }

        private static List<ColorFormats> ColorFormatList
        {
            get
            {
                return new List<ColorFormats>()
                {
                    ColorFormats.Yuv420P
                };
            }
        }

        public override bool IsHardwareCodec
        {
            get
            {
                return false;
            }
        }
    }
}
