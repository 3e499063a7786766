/*
 * Declares the VideoToolbox H.264 hardware decoder, matched to ffmpeg's h264_videotoolbox and
 * relying on the H.264 decoder base, which is passed null commands and null validation rules.
 */
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using MediaBrowser.Model.Entities;

namespace Emby.Server.MediaEncoding.Codecs.VideoToolbox
{
    public class VideoDecoderH264VideoToolbox : VideoDecoderH264Base
    {
        public VideoDecoderH264VideoToolbox() : base(commands: null, validationRules: null) 
        {
            Name = "VideoToolbox H.264";
        }

        public override string SecondaryFrameworkCodec => "exp";

        public override string FrameworkCodec => "h264_videotoolbox";
    }
}
