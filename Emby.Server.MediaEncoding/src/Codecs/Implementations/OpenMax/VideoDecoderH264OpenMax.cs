using Emby.Ffmpeg.Lib.VideoDecoders;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Dto;
using MediaBrowser.Model.Diagnostics;

namespace Emby.Server.MediaEncoding.Codecs.Implementations.OpenMax
{
    /// <summary>
    /// Hardware H.264 decoder for single-board devices, registered under the FFmpeg codec name
    /// "h264_mmal" with "exp" as its fallback.
    /// </summary>
    public class VideoDecoderH264OpenMax : VideoDecoderH264Base
    {
        /// <summary>
        /// Both base constructor arguments are passed as null for this decoder.
        /// </summary>
        public VideoDecoderH264OpenMax() : base(null,null)
        {
            Name = "OpenMax H.264";
        }

        /// <summary>
        /// Supplies the library's software H.264 decoder instance alongside the hardware codec
        /// names.
        /// </summary>
        public override Ffmpeg.Model.Features.Decoders.VideoDecoderBase CreateFfmpegDecoder()
        {
            return new h264();
        }

        /// <summary>
        /// If primary hardware API is not supported use this.
        /// </summary>
        public override string SecondaryFrameworkCodec => "exp";

        /// <summary>
        /// If the hardware has a special decoder the name goes here.
        /// </summary>
        public override string FrameworkCodec => "h264_mmal";
    }
}
