/*
 * Fallback generator that VideoEncoderBase installs when its constructor receives a null command
 * generator.
 */
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Ffmpeg.Model;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;

/// <summary>
/// Class VideoEncoderCommandsDefault.
/// </summary>
public sealed class VideoEncoderCommandsDefault : VideoEncoderCommandsBase
{
    /// <inheritdoc/>
    public override bool SetEncoderParameters(FfmpegCommand command, VideoEncoderBase codecBase, EncoderParametersBase encoderParameters, DemandsList demands, VideoOutputDemand demand)
    {
        // Leaves the command untouched and returns false, so SetEncoderParameters on such an
        // encoder always reports that no parameters were created.
        return false;
    }
}
