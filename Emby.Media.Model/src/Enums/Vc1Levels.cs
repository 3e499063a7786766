/*
 * Lists VC-1 levels: Low, Median and High, then five Advanced levels. Ordinals overlap across the
 * two groups, so Low and Advanced 0 both rank 1, and an ordinal alone does not tell the groups
 * apart.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

public enum Vc1Levels
{
    [Ordinal(1)]
    [Description("Low")]
    Vc1LevelLow = 0,

    /// <summary>
    /// The basic levels use the odd ordinals 1, 3 and 5, which are the same ranks as Advanced 0, 2
    /// and 4.
    /// </summary>
    [Ordinal(3)]
    [Description("Median")]
    Vc1LevelMedian = 1,

    [Ordinal(5)]
    [Description("High")]
    Vc1LevelHigh = 2,

    [Ordinal(1)]
    [Description("Advanced 0")]
    Vc1LevelAdv0 = 3,

    [Ordinal(2)]
    [Description("Advanced 1")]
    Vc1LevelAdv1 = 4,

    [Ordinal(3)]
    [Description("Advanced 2")]
    Vc1LevelAdv2 = 5,

    [Ordinal(4)]
    [Description("Advanced 3")]
    Vc1LevelAdv3 = 6,

    [Ordinal(5)]
    [Description("Advanced 4")]
    Vc1LevelAdv4 = 7,
}
