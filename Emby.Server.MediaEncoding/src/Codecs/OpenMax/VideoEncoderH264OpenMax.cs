/*
 * Describes the OpenMax H.264 hardware encoder, offered only when ffmpeg reports h264_omx among
 * its video encoders. A nested command builder changes how the H.264 level argument is written,
 * and the rest of the command line comes from the base builder.
 */
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using VideoMediaTypes = Emby.Media.Model.Enums.VideoMediaTypes;

namespace Emby.Server.MediaEncoding.Codecs.OpenMax
{
    public class VideoEncoderH264OpenMax : VideoEncoderH264Base
    {
        public class OpenMaxH264Commands : VideoEncoderCommandsH264
        {
            /// <summary>
            /// Writes the level as its ordinal number. For example, stream specifier "0" and an
            /// ordinal of 5 give "-level:0 5". A null level yields null, so no level argument is
            /// produced.
            /// </summary>
            protected override string GetLevelParam(AvcLevels? level, string streamSpecifier)
            {
                var levelValue = level?.GetOrdinal();
                if (levelValue == null)
                    return null;

                return string.Format("-level:{0} {1:D}", streamSpecifier, levelValue);
            }
        }

        public VideoEncoderH264OpenMax() : base(
            null,
            new OpenMaxH264Commands()
        )
        {
            Name = "OpenMax H.264";
        }

        public override string SecondaryFrameworkCodec
        {
            get
            {
                return "exp";
            }
        }

        /// <summary>
        /// Reported as hardware, unlike the software encoders, which return false.
        /// </summary>
        public override bool IsHardwareCodec
        {
            get
            {
                return true;
            }
        }

        public override SecondaryFrameworks SecondaryFramework
        {
            get
            {
                return SecondaryFrameworks.OpenMax;
            }
        }

        public override string FrameworkCodec
        {
            get
            {
                return "h264_omx";
            }
        }
    }
}
