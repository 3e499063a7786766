using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;

/// <summary>
/// Represents an FFmpeg video encoder capable of encoding video frames using transcoding.
/// </summary>
public abstract class VideoEncoderGenericBase : VideoEncoderBase
{
    /// <summary>
    /// No command generator is passed, so the base falls back to VideoEncoderCommandsDefault; no
    /// profile or level information is passed either.
    /// </summary>
    protected VideoEncoderGenericBase(ICodecDeviceInfo codecDeviceInfo)
        : base(null, null, codecDeviceInfo)
    {
    }
}
