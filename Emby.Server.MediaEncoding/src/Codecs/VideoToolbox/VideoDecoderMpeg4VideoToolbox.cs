/*
 * Declares the VideoToolbox Mpeg4 decoder entry keyed by mpeg4_videotoolbox, built on the H.264
 * decoder base with null commands and validation rules.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

namespace Emby.Server.MediaEncoding.Codecs.VideoToolbox
{
    public class VideoDecoderMpeg4VideoToolbox : VideoDecoderH264Base
    {
        public VideoDecoderMpeg4VideoToolbox() : base(commands: null, validationRules: null) 
        {
            Name = "VideoToolbox Mpeg4";
        }

        public override string SecondaryFrameworkCodec => "exp";

        public override string FrameworkCodec => "mpeg4_videotoolbox";
    }
}
