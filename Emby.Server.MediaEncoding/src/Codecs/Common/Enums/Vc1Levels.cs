using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums;

/// <summary>
/// The level tables are a bit vague.
/// But a basic blueprint can be formed as per:
/// https://ffmpeg.org/ffmpeg-codecs.html#VC-1-Decoder.
/// </summary>
public enum Vc1Levels
{
    /// <summary>
    /// VC1 level low.
    /// </summary>
    [Description("Low")]
    [Ordinal(1)]
    Vc1LevelLow,

    /// <summary>
    /// VC1 level median.
    /// </summary>
    [Description("Median")]
    [Ordinal(3)]
    Vc1LevelMedian,

    /// <summary>
    /// VC1 level high.
    /// </summary>
    [Description("High")]
    [Ordinal(5)]
    Vc1LevelHigh,

    /// <summary>
    /// VC1 level advanced 0.
    /// </summary>
    [Description("Advanced 0")]
    [Ordinal(1)]
    Vc1LevelAdv0,

    /// <summary>
    /// VC1 level advanced 1.
    /// </summary>
    [Description("Advanced 1")]
    [Ordinal(2)]
    Vc1LevelAdv1,

    /// <summary>
    /// VC1 level advanced 2.
    /// </summary>
    [Description("Advanced 2")]
    [Ordinal(3)]
    Vc1LevelAdv2,

    /// <summary>
    /// VC1 level advanced 3.
    /// </summary>
    [Description("Advanced 3")]
    [Ordinal(4)]
    Vc1LevelAdv3,

    /// <summary>
    /// VC1 level advanced 4.
    /// </summary>
    [Description("Advanced 4")]
    [Ordinal(5)]
    Vc1LevelAdv4
}
