using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Input;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;

namespace Emby.Server.MediaEncoding.Codecs.Common.Interfaces
{
    /// <summary>
    /// Sets up the decoder of an input video stream of an ffmpeg command.
    /// </summary>
    public interface IVideoCodecCommands
    {
        bool SetupVideoDecoder(VideoDecoderBase decoderBase, FfmpegCommand command, InputStreamVideo inputStream, bool keepAtHardware);
    }
}
