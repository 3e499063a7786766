/*
 * Describes the OpenMax MPEG-2 decoder. Its FrameworkCodec name, mpeg2_mmal, is the key that
 * OpenMaxCodecProvider looks up among ffmpeg's reported video decoders before offering it.
 */
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using VideoMediaTypes = Emby.Media.Model.Enums.VideoMediaTypes;

namespace Emby.Server.MediaEncoding.Codecs.OpenMax
{
    public class VideoDecoderMP2OpenMax : VideoDecoderMP2Base
    {
        public VideoDecoderMP2OpenMax() : base(
            null, null
        )
        {
            Name = "OpenMax MPEG2";
        }

        public override string SecondaryFrameworkCodec
        {
            get
            {
                // A fixed value that returns the same string for every instance.
                return "exp";
            }
        }

        public override string FrameworkCodec
        {
            get
            {
                return "mpeg2_mmal";
            }
        }
    }
}
