using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

/// <summary>
/// Ordinal, not the enum value, ranks the levels. Level 0b takes 1 so it sorts right after Level 0
/// and below Level 1 (10), even though its 128 K bit rate is above Level 1's 64. Level 4a takes 41
/// so it sits between Level 4 (40) and Level 5 (50).
/// </summary>
public enum Mpeg4Levels
{
    /// <summary>
    /// Simple Profile 64 KB/sec 176x144 15 fps
    /// </summary>
    [Ordinal(0)]
    [Description("Level 0")]
    [MaxBitRateK(64)]
    [MaxResAndRate(176, 144, 15)]
    Mpeg4Level0 = 0,

    /// <summary>
    /// Simple Profile 128 KB/sec 176x144 15 fps
    /// </summary>
    [Ordinal(1)]
    [Description("Level 0b")]
    [MaxBitRateK(128)]
    [MaxResAndRate(176, 144, 15)]
    Mpeg4Level0b = 1,

    /// <summary>
    /// Simple Profile 64 KB/sec 128x96 30 fps 144x96 25 fps 176x144 15 fps
    /// </summary>
    [Ordinal(10)]
    [Description("Level 1")]
    [MaxBitRateK(64)]
    [MaxResAndRate(128, 96, 30)]
    [MaxResAndRate(144, 96, 25)]
    [MaxResAndRate(176, 144, 15)]
    Mpeg4Level1 = 2,

    /// <summary>
    /// Simple Profile 128 KB/sec 256x192 30 fps 304x192 25 fps 352x288 15 fps
    /// </summary>
    [Ordinal(20)]
    [Description("Level 2")]
    [MaxBitRateK(128)]
    [MaxResAndRate(256, 192, 30)]
    [MaxResAndRate(304, 192, 25)]
    [MaxResAndRate(352, 288, 15)]
    Mpeg4Level2 = 3,

    /// <summary>
    /// Simple Profile 384 KB/sec 352x288 30 fps
    /// </summary>
    [Ordinal(30)]
    [Description("Level 3")]
    [MaxBitRateK(384)]
    [MaxResAndRate(352, 288, 30)]
    Mpeg4Level3 = 4,

    /// <summary>
    /// Simple Profile 3.0 MB/sec 352x576 30 fps 704x288 30 fps
    /// </summary>
    [Ordinal(40)]
    [Description("Level 4")]
    [MaxBitRateK(3000)]
    [MaxResAndRate(352, 576, 30)]
    [MaxResAndRate(704, 288, 30)]
    Mpeg4Level4 = 5,

    /// <summary>
    /// Simple Profile 4.0 MB/sec (?) 640x480 30 fps
    /// </summary>
    [Ordinal(41)]
    [Description("Level 4a")]
    [MaxBitRateK(4000)]
    [MaxResAndRate(640, 480, 30)]
    Mpeg4Level4a = 6,

    /// <summary>
    /// Simple Profile 8.0 MB/sec (?) 720x576 30 fps 
    /// </summary>
    [Ordinal(50)]
    [Description("Level 5")]
    [MaxBitRateK(8000)]
    [MaxResAndRate(720, 576, 30)]
    Mpeg4Level5 = 7,

    /// <summary>
    /// Simple Profile 12.0 MB/sec (?) 1280x720 30 fps
    /// </summary>
    [Ordinal(60)]
    [Description("Level 6")]
    [MaxBitRateK(12000)]
    [MaxResAndRate(1280, 720, 30)]
    Mpeg4Level6 = 8
}
