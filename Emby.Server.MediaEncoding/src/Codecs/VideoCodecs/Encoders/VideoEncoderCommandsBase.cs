/*
 * Gives each video encoder command generator a shared base: VideoEncoderBase.SetEncoderParameters
 * forwards to the abstract SetEncoderParameters here, passing itself as codecBase and the
 * VideoOutputDemand taken from the demands list.
 */
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Ffmpeg.Model;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;

/// <summary>
/// A class that provides access to some command building goodies.
/// </summary>
public abstract class VideoEncoderCommandsBase : IVideoEncoderCommands
{
    /// <inheritdoc />
    public abstract bool SetEncoderParameters(
        FfmpegCommand command,
        VideoEncoderBase codecBase,
        EncoderParametersBase encoderParameters,
        DemandsList demands,
        VideoOutputDemand demand);

    /// <inheritdoc/>
    public virtual bool SetupHardwareDeviceForFiltering(VideoEncoderBase codecBase, EncoderParametersBase parameters, FfmpegCommand command)
    {
        // None of the derived generators shown override this, so each of them returns false here.
        return false;
    }
}
