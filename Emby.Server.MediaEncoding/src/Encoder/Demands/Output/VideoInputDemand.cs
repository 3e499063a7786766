/*
 * Holds the settings and measured properties of a transcode's video input stream: copy and
 * hardware-acceleration flags, media type, size, frame rate, bit rate, bit depth, profile, level,
 * codec tag, interlacing, and the list of required color formats. Nullable properties leave a
 * value unstated rather than defaulting it.
 */
using System.Collections.Generic;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Server.MediaEncoding.Encoder.Demands.Output;

public sealed class VideoInputDemand
    : TranscodingDemandBase
{
    # region Hardware Acceleration
    public bool IsStreamCopy { get; set; }
    public bool AllowHardwareAcceleration { get; set; }
    # endregion
    # region Provenances
    public VideoMediaTypes VideoMediaType { get; set; }
    # endregion
    #region Video Meta
    public Media.Model.Types.Resolution? VideoSize { get; set; }
    public Media.Model.Types.Rational? FrameRate { get; set; }
    public Media.Model.Types.BitRate? BitRate { get; set; }
    public int? BitDepth { get; set; }
    public string? Profile { get; set; }
    public string? Level { get; set; }
    public string? CodecTag { get; set; }
    public bool? IsInterlaced { get; set; }
    # endregion
    #region Color Formats
    /// <summary>
    /// default! only silences the nullable warning, so this list is null until a caller assigns
    /// one.
    /// </summary>
    public IList<ColorFormats> RequiredColorFormat { get; set; } = default!;
    #endregion
}
