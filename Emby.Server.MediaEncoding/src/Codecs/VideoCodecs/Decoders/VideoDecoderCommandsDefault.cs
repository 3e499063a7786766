/*
 * Default command generator: it puts the decoder description from CreateFfmpegDecoder on the input
 * stream and reports success, ignoring the command and keepAtHardware.
 */
#nullable disable

#pragma warning disable CS1591

using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders
{
    public sealed class VideoDecoderCommandsDefault : IVideoCodecCommands
    {
        public bool SetupVideoDecoder(VideoDecoderBase decoderBase, Ffmpeg.Model.FfmpegCommand command, Ffmpeg.Model.Input.InputStreamVideo inputStream, bool keepAtHardware)
        {
            inputStream.Decoder = decoderBase.CreateFfmpegDecoder();

            return true;
        }
    }
}
