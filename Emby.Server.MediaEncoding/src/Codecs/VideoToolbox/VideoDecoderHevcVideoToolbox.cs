/*
 * Declares the VideoToolbox H.265 decoder entry, matched by hevc_videotoolbox, built on the H.264
 * decoder base with null commands and validation rules.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

namespace Emby.Server.MediaEncoding.Codecs.VideoToolbox
{
    public class VideoDecoderHevcVideoToolbox : VideoDecoderH264Base
    {
        public VideoDecoderHevcVideoToolbox() : base(commands: null, validationRules: null) 
        {
            Name = "VideoToolbox H.265";
        }

        public override string SecondaryFrameworkCodec => "exp";

        public override string FrameworkCodec => "hevc_videotoolbox";
    }
}
