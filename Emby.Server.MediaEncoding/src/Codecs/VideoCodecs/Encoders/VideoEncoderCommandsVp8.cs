using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Parameters;
using Emby.Ffmpeg.Model;

namespace Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;

/// <summary>
/// A class that provides access to some command building goodies.
/// </summary>
public abstract class VideoEncoderCommandsVp8 : VideoEncoderCommandsBase
{
}
