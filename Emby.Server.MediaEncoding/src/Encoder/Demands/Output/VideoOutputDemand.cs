/*
 * Collects the settings for the video stream a transcode produces: copy and hardware-acceleration
 * flags, target size, frame and bit rates, accepted profiles and maximum level, bitstream filter,
 * input flags, keyframe spacing and required AVC or HEVC levels. OutputSize merges the separate
 * width and height into one value, but only when both are usable, so callers can set either
 * dimension on its own without getting a partial size.
 */
using System.Collections.Generic;
using static Emby.Ffmpeg.Lib.Options.OptionsInput;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Server.MediaEncoding.Encoder.Demands.Output;

public sealed class VideoOutputDemand
    : TranscodingDemandBase
{
    #region Hardware Acceleration
    public bool IsStreamCopy { get; set; }
    public bool AllowHardwareAcceleration { get; set; }
    #endregion
    # region Provenances
    public VideoMediaTypes VideoMediaType { get; set; }
    #endregion
    #region Output Resolution
    public bool IsOutputSizeDefaulted { get; set; }
    public int? OutputWidth { get; set; }
    public int? OutputHeight { get; set; }
    public Media.Model.Types.Resolution? OutputSize
    {
        get
        {
            // Returns null unless both dimensions are set and above zero; for example a width of
            // 1280 with a null height gives null, while 1280 and 720 give a 1280x720 size.
            if (this.OutputWidth > 0 && this.OutputHeight > 0)
                return new(this.OutputWidth.Value, this.OutputHeight.Value);
            return null;
        }
    }
    # endregion
    #region Output Bitrate
    public double? OutputFrameRate { get; set; }
    public BitRate? RequestedBitRate { get; set; }
    public double? RequestedFrameRate { get; set; }
    # endregion
    #region Output Codec
    /// <summary>
    /// default! leaves this list null until it is assigned, so readers must not assume it exists.
    /// </summary>
    public IList<string> AcceptedProfiles { get; set; } = default!;
    public string? AcceptedMaxLevel { get; set; }
    /// <summary>
    /// The internal setter means only code in this assembly can change the bit depth.
    /// </summary>
    public int BitDepth { get; internal set; }
    public string? BitstreamFilter { get; set; }
    public fflagsEnum? InputFlags { get; set; }
    public int? GopInterval { get; set; }
    public string? ForceKeyframesExpression { get; set; }
    public AvcLevels? RequiredAvcLevel { get; set; }
    public HevcLevels? RequiredHevcLevel { get; set; }
    #endregion
}
