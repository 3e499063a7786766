/*
 * Maps the fourteen VP9 levels, from 1 to 6.2, to enum values 0 through 13. Each level carries a
 * description, an ordinal, a maximum bitrate in kilobits, and a maximum width, height and frame
 * rate, and these limits do not fall from one level to the next.
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

/// <summary>
/// https://www.webmproject.org/vp9/mp4/#codecs-parameter-string
/// https://www.webmproject.org/vp9/levels/
/// https://en.wikipedia.org/wiki/VP9
/// </summary>
public enum Vp9Levels
{
    /// <summary>
    /// Ordinal is the level number times ten, so Level 1 gives 10 and Level 5.2 gives 52, while the
    /// enum values stay a dense index.
    /// </summary>
    [Ordinal(10)]
    [Description("Level 1")]
    [MaxBitRateK(200)]
    [MaxResAndRate(256, 144, 15.0)]
    Vp9Level1 = 0,

    [Ordinal(11)]
    [Description("Level 1.1")]
    [MaxBitRateK(800)]
    [MaxResAndRate(384, 192, 30.0)]
    Vp9Level11 = 1,

    [Ordinal(20)]
    [Description("Level 2")]
    [MaxBitRateK(1800)]
    [MaxResAndRate(480, 256, 30.0)]
    Vp9Level2 = 2,

    [Ordinal(21)]
    [Description("Level 2.1")]
    [MaxBitRateK(3600)]
    [MaxResAndRate(640, 384, 30.0)]
    Vp9Level21 = 3,

    [Ordinal(30)]
    [Description("Level 3")]
    [MaxBitRateK(7200)]
    [MaxResAndRate(1080, 512, 30.0)]
    Vp9Level3 = 4,

    [Ordinal(31)]
    [Description("Level 3.1")]
    [MaxBitRateK(12000)]
    [MaxResAndRate(1280, 768, 30.0)]
    Vp9Level31 = 5,

    [Ordinal(40)]
    [Description("Level 4")]
    [MaxBitRateK(18000)]
    [MaxResAndRate(2048, 1088, 30.0)]
    Vp9Level4 = 6,

    /// <summary>
    /// Level 4.1 keeps the 2048x1088 size of Level 4 and differs only in frame rate, 60 instead of
    /// 30, and in bitrate.
    /// </summary>
    [Ordinal(41)]
    [Description("Level 4.1")]
    [MaxBitRateK(30000)]
    [MaxResAndRate(2048, 1088, 60.0)]
    Vp9Level41 = 7,

    [Ordinal(50)]
    [Description("Level 5")]
    [MaxBitRateK(60000)]
    [MaxResAndRate(4096, 2176, 30.0)]
    Vp9Level5 = 8,

    [Ordinal(51)]
    [Description("Level 5.1")]
    [MaxBitRateK(120000)]
    [MaxResAndRate(4096, 2176, 60.0)]
    Vp9Level51 = 9,

    [Ordinal(52)]
    [Description("Level 5.2")]
    [MaxBitRateK(180000)]
    [MaxResAndRate(4096, 2176, 120.0)]
    Vp9Level52 = 10,

    /// <summary>
    /// Level 6 shares the 180000 kbit bitrate cap with Level 5.2; the two differ by size and rate,
    /// 8192x4352 at 30 versus 4096x2176 at 120.
    /// </summary>
    [Ordinal(60)]
    [Description("Level 6")]
    [MaxBitRateK(180000)]
    [MaxResAndRate(8192, 4352, 30.0)]
    Vp9Level6 = 11,

    [Ordinal(61)]
    [Description("Level 6.1")]
    [MaxBitRateK(240000)]
    [MaxResAndRate(8192, 4352, 60.0)]
    Vp9Level61 = 12,

    [Ordinal(62)]
    [Description("Level 6.2")]
    [MaxBitRateK(480000)]
    [MaxResAndRate(8192, 4352, 120.0)]
    Vp9Level62 = 13
}
