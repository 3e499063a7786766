/*
 * Describes ffmpeg's msmpeg4 software encoder, which is reported as the Msmpeg4V3 media type and
 * accepts only YUV 4:2:0 planar input. Its command builder sets the average bitrate directly and
 * adds one fixed quality argument. It shares the MPEG-4 base class and profile list with the other
 * MPEG-4 Part 2 encoder.
 */
using System.Collections.Generic;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using VideoMediaTypes = Emby.Media.Model.Enums.VideoMediaTypes;

namespace Emby.Server.MediaEncoding.Codecs.Software
{
    public class VideoEncoderMP4MsMpeg4 : VideoEncoderMP4Base
    {
        public class FfMp4MsMpeg4Commands : VideoEncoderCommandsMP4
        {
            /// <summary>
            /// Only a target average bitrate is written, with a leading space; for example, 4000000
            /// bps gives " -b:v 4000000". With no requested bitrate, the result is empty.
            /// </summary>
            public override string GetVideoBitrateParam(VideoEncoderBase codecBase, EncoderSetting setting, string streamSpecifier, BitRate? requestedBitRate)
            {
                if (requestedBitRate != null)
                    return string.Format(" -b:v {0}", requestedBitRate.Value.bps);

                return string.Empty;
            }

            /// <summary>
            /// The argument string is fixed and ignores both the codec and the setting passed in.
            /// </summary>
            protected override string GetQualityExtraParameters(VideoEncoderMP4Base codecBase, EncoderSetting setting)
            {
                // ReSharper disable StringLiteralTypo
                return "-mbd 2";
            }
        }

        public VideoEncoderMP4MsMpeg4() : base(
           new Mpeg4ProfileWithLevelList(),
           new FfMp4MsMpeg4Commands()
        )
        {
            Name = "MPEG-4 part 2 (MS Variant 3) Software Encoder";

            SupportedColorFormats = ColorFormatList;
        }

        /// <summary>
        /// Overrides the media type inherited from the MPEG-4 base so that this encoder is reported
        /// as Msmpeg4V3.
        /// </summary>
        public override VideoMediaTypes VideoMediaType
        {
            get
            {
                return VideoMediaTypes.Msmpeg4V3;
            }
        }

        public override string FrameworkCodec
        {
            get
            {
                return "msmpeg4";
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
