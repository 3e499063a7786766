/*
 * Declares the VideoToolbox Mpeg2 decoder entry keyed by mpeg2_videotoolbox, reusing the H.264
 * decoder base with null commands and rules.
 */
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

namespace Emby.Server.MediaEncoding.Codecs.VideoToolbox
{
    public class VideoDecoderMpeg2VideoToolbox : VideoDecoderH264Base
    {
        public VideoDecoderMpeg2VideoToolbox() : base(commands: null, validationRules: null) 
        {
            Name = "VideoToolbox Mpeg2";
        }

        public override string SecondaryFrameworkCodec => "exp";

        public override string FrameworkCodec => "mpeg2_videotoolbox";
    }
}
