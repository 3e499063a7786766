/*
 * A software decoder entry that leaves decoder choice to ffmpeg. Its FrameworkCodec is empty, its
 * media type is None, and its command set emits no codec arguments. Input checks are exactly those
 * of the base decoder.
 */
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Rules;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Validation;
using MediaBrowser.Model.Entities;

namespace Emby.Server.MediaEncoding.Codecs.Software
{
    public class VideoDecoderFfmpegAuto : VideoDecoderBase
    {
        public VideoDecoderFfmpegAuto() : base(new VideoCommandsAuto(), null)
        {
            Name = "Automatic software decoder";
        }

        public override string FrameworkCodec => string.Empty;

        public override bool IsHardwareCodec => false;

        public override VideoMediaTypes VideoMediaType => VideoMediaTypes.None;

        public override bool SupportsInputStream(MediaStream stream, ValidationLog log)
        {
            // Only what the base check rejects is rejected; no further condition follows.
            if (base.SupportsInputStream(stream, log) == false)
            {
                return false;
            }

            return true;
        }

        public class VideoCommandsAuto : IVideoCodecCommands
        {
            public virtual string GetCodecBaseParameters(VideoCodecBase codecBase, EncoderSetting setting, string streamSpecifier)
            {
                // An empty fragment adds no codec option for this decoder, so ffmpeg picks the
                // decoder from the input stream itself.
                return string.Empty;
            }
        }
    }
}
