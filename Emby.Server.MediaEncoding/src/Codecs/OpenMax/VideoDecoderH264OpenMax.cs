/*
 * Describes the OpenMax H.264 decoder. Its FrameworkCodec name, h264_mmal, is the key that
 * OpenMaxCodecProvider looks up among ffmpeg's reported video decoders before offering it.
 */
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using VideoMediaTypes = Emby.Media.Model.Enums.VideoMediaTypes;

namespace Emby.Server.MediaEncoding.Codecs.OpenMax
{
    public class VideoDecoderH264OpenMax : VideoDecoderH264Base
    {
        public VideoDecoderH264OpenMax() : base(
            null, null
        )
        {
            Name = "OpenMax H.264";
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
                return "h264_mmal";
            }
        }
    }
}
