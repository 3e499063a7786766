using System.ComponentModel;
using Emby.Server.MediaEncoding.Codecs.Common.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums;

/// <summary>
/// A level may carry several MaxResAndRate entries, each a width, height and frame rate; for
/// example, Level 2 allows 256x192 at 30, 304x192 at 25 or 352x288 at 15. MaxBitRateK is in
/// kilobits, so Level 6 means 12000 kbit/s. Ordinal leaves gaps so that sub-levels can sit between
/// the main ones: 0b is 1 and 4a is 41.
/// </summary>
public enum Mpeg4Levels
{
    /// <summary>
    /// MPEG4 Level 0.
    /// </summary>
    [Description("Level 0")]
    [Ordinal(0)]
    [MaxResAndRate(176, 144, 15)]
    [MaxBitRateK(64)]
    Mpeg4Level0,

    /// <summary>
    /// MPEG4 Level 0b.
    /// </summary>
    [Description("Level 0b")]
    [Ordinal(1)]
    [MaxResAndRate(176, 144, 15)]
    [MaxBitRateK(128)]

    Mpeg4Level0b,

    /// <summary>
    /// MPEG4 Level 1.
    /// </summary>
    [Description("Level 1")]
    [Ordinal(10)]
    [MaxResAndRate(128,  96, 30)]
    [MaxResAndRate(144,  96, 25)]
    [MaxResAndRate(176, 144, 15)]
    [MaxBitRateK(64)]
    Mpeg4Level1,

    /// <summary>
    /// MPEG4 Level 2.
    /// </summary>
    [Description("Level 2")]
    [Ordinal(20)]
    [MaxResAndRate(256, 192, 30)]
    [MaxResAndRate(304, 192, 25)]
    [MaxResAndRate(352, 288, 15)]
    [MaxBitRateK(128)]

    Mpeg4Level2,

    /// <summary>
    /// MPEG4 Level 3.
    /// </summary>
    [Description("Level 3")]
    [Ordinal(30)]
    [MaxResAndRate(352, 288, 30)]
    [MaxBitRateK(384)]
    Mpeg4Level3,

    /// <summary>
    /// MPEG4 Level 4.
    /// </summary>
    [Description("Level 4")]
    [Ordinal(40)]
    [MaxResAndRate(352, 576, 30)]
    [MaxResAndRate(704, 288, 30)]
    [MaxBitRateK(3000)]
    Mpeg4Level4,

    /// <summary>
    /// MPEG4 Level 4a.
    /// </summary>
    [Description("Level 4a")]
    [Ordinal(41)]
    [MaxResAndRate(640, 480, 30)]
    [MaxBitRateK(4000)]
    Mpeg4Level4a,

    /// <summary>
    /// MPEG4 Level 5.
    /// </summary>
    [Description("Level 5")]
    [Ordinal(50)]
    [MaxResAndRate(720, 576, 30)]
    [MaxBitRateK(8000)]
    Mpeg4Level5,

    /// <summary>
    /// MPEG4 Level 6.
    /// </summary>
    [Description("Level 6")]
    [Ordinal(60)]
    [MaxResAndRate(1280, 720, 30)]
    [MaxBitRateK(12000)]
    Mpeg4Level6
}
