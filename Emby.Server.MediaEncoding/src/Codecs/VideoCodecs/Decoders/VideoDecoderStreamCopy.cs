/*
 * Represents passing the input video stream through unchanged. Its command generator and decoder
 * factory do no work, and its transcoding check only defers to the base class. Choosing it
 * therefore adds no decoder setup to the ffmpeg command.
 */
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Input;
using Emby.Media.Model.DiagnosticsModel;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using MediaBrowser.Model.Net;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

public sealed class VideoDecoderStreamCopy : VideoDecoderBase, ICopyCodec
{
    public VideoDecoderStreamCopy()
        : base(new VideoCommandsCopy(), null, null)
    {
        Name = "Copy video stream";
    }

    /// <summary>
    /// No ffmpeg decoder object exists for a stream copy.
    /// </summary>
    public override Emby.Ffmpeg.Model.Features.Decoders.VideoDecoderBase? CreateFfmpegDecoder()
    {
        return null;
    }

    public override bool IsHardwareCodec => false;

    public override string FrameworkCodec => "copy";

    public override VideoMediaTypes VideoMediaType => VideoMediaTypes.Copy;

    public override bool CheckTranscodingDemands(DemandsList demands, ValidationLog log)
    {
        return base.CheckTranscodingDemands(demands, log);
    }

    public sealed class VideoCommandsCopy : IVideoCodecCommands
    {
        /// <summary>
        /// Leaves the command and the input stream untouched and always reports success.
        /// </summary>
        public bool SetupVideoDecoder(VideoDecoderBase decoderBase, FfmpegCommand command, InputStreamVideo inputStream, bool keepAtHardware)
        {
            return true;
        }
    }
}
