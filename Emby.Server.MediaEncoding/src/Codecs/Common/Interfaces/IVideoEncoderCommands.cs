/*
 * Declares the steps by which an encoder is written into an ffmpeg command: setting its options
 * for an output video stream, and preparing a hardware device for filtering.
 */
using Emby.Ffmpeg.Model;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;

namespace Emby.Server.MediaEncoding.Codecs.Common.Interfaces
{
    /// <summary>
    /// Sets the encoder options of an ffmpeg command's output video stream.
    /// </summary>
    public interface IVideoEncoderCommands
    {
        /// <summary>
        /// It receives the full demands list together with the single demand that this output
        /// serves.
        /// </summary>
        bool SetEncoderParameters(FfmpegCommand command, VideoEncoderBase codecBase, EncoderParametersBase encoderParameters, DemandsList demands, VideoOutputDemand demand);

        bool SetupHardwareDeviceForFiltering(VideoEncoderBase codecBase, EncoderParametersBase parameters, FfmpegCommand command);
    }
}
