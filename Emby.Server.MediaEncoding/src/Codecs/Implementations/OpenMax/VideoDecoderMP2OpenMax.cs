using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Model.Diagnostics;

namespace Emby.Server.MediaEncoding.Codecs.Implementations.OpenMax
{
    /// <summary>
    /// Hardware MPEG-2 decoder for single-board devices, using "mpeg2_mmal" with "exp" as its
    /// fallback.
    /// </summary>
    public class VideoDecoderMP2OpenMax : VideoDecoderMP2Base
    {
        public VideoDecoderMP2OpenMax() : base(null,null)
        {
            Name = "OpenMax MPEG2";
        }

        /// <summary>
        /// Always returns null, so callers must handle having no software decoder for this codec.
        /// </summary>
        public override Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
        {
            return null;
        }

        /// <summary>
        /// If primary hardware API is not supported use this.
        /// </summary>
        public override string SecondaryFrameworkCodec => "exp";

        /// <summary>
        /// If the hardware has a special decoder the name goes here.
        /// </summary>
        public override string FrameworkCodec => "mpeg2_mmal";
    }
}
