/*
 * Lists the thirteen H.266/VVC levels as enum values 0 to 12. Each level has a description, a
 * string value like "4.1", accepted aliases, an ordinal, a bitrate cap in kilobits, and one or
 * more maximum size and frame-rate pairs.
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

/// <summary>
/// https://www.itu.int/rec/T-REC-H.266
/// </summary>
public enum VvcLevels
{
    /// <summary>
    /// Ordinal follows major times 16 plus minor times 3: Level 2.1 gives 32 + 3 = 35 and Level 6.2
    /// gives 96 + 6 = 102, and that number also appears as an alias.
    /// </summary>
    [Ordinal(16)]
    [Description("Level 1.0")]
    [Value("1.0")]
    [Aliases(["1.0", "1", "16"])]
    [MaxBitRateK(128)]
    [MaxResAndRate(1024, 512, 15.0)]
    VvcLevel1 = 0,

    /// <summary>
    /// Whole-number levels also accept the bare major digit as an alias, such as "2", while minor
    /// levels like 2.1 have no short form.
    /// </summary>
    [Ordinal(32)]
    [Description("Level 2.0")]
    [Value("2.0")]
    [Aliases(["2.0", "2", "32"])]
    [MaxBitRateK(1500)]
    [MaxResAndRate(1280, 720, 30.0)]
    VvcLevel2 = 1,

    [Ordinal(35)]
    [Description("Level 2.1")]
    [Value("2.1")]
    [Aliases(["2.1", "35"])]
    [MaxBitRateK(3000)]
    [MaxResAndRate(1280, 720, 60.0)]
    VvcLevel21 = 2,

    [Ordinal(48)]
    [Description("Level 3.0")]
    [Value("3.0")]
    [Aliases(["3.0", "3", "48"])]
    [MaxBitRateK(6000)]
    [MaxResAndRate(1920, 1080, 30.0)]
    VvcLevel3 = 3,

    [Ordinal(51)]
    [Description("Level 3.1")]
    [Value("3.1")]
    [Aliases(["3.1", "51"])]
    [MaxBitRateK(10000)]
    [MaxResAndRate(1920, 1080, 60.0)]
    VvcLevel31 = 4,

    /// <summary>
    /// Levels 4 and 4.1 give two size pairs that trade picture size against frame rate, such as
    /// 2560x1440 at 30 or 3840x2160 at 15.
    /// </summary>
    [Ordinal(64)]
    [Description("Level 4.0")]
    [Value("4.0")]
    [Aliases(["4.0", "4", "64"])]
    [MaxBitRateK(12000)]
    [MaxResAndRate(2560, 1440, 30.0)]
    [MaxResAndRate(3840, 2160, 15.0)]
    VvcLevel4 = 5,

    [Ordinal(67)]
    [Description("Level 4.1")]
    [Value("4.1")]
    [Aliases(["4.1", "67"])]
    [MaxBitRateK(20000)]
    [MaxResAndRate(2560, 1440, 60.0)]
    [MaxResAndRate(3840, 2160, 30.0)]
    VvcLevel41 = 6,

    /// <summary>
    /// From Level 5 on, the two pairs share height and rate and differ only in width, 3840 or 4096.
    /// </summary>
    [Ordinal(80)]
    [Description("Level 5.0")]
    [Value("5.0")]
    [Aliases(["5.0", "5", "80"])]
    [MaxBitRateK(25000)]
    [MaxResAndRate(3840, 2160, 30.0)]
    [MaxResAndRate(4096, 2160, 30.0)]
    VvcLevel5 = 7,

    [Ordinal(83)]
    [Description("Level 5.1")]
    [Value("5.1")]
    [Aliases(["5.1", "83"])]
    [MaxBitRateK(40000)]
    [MaxResAndRate(3840, 2160, 60.0)]
    [MaxResAndRate(4096, 2160, 60.0)]
    VvcLevel51 = 8,

    [Ordinal(86)]
    [Description("Level 5.2")]
    [Value("5.2")]
    [Aliases(["5.2", "86"])]
    [MaxBitRateK(60000)]
    [MaxResAndRate(3840, 2160, 120.0)]
    [MaxResAndRate(4096, 2160, 120.0)]
    VvcLevel52 = 9,

    /// <summary>
    /// Level 6.0 has the same 60000 kbit cap as Level 5.2 and differs only in size and frame rate.
    /// </summary>
    [Ordinal(96)]
    [Description("Level 6.0")]
    [Value("6.0")]
    [Aliases(["6.0", "6", "96"])]
    [MaxBitRateK(60000)]
    [MaxResAndRate(7680, 4320, 30.0)]
    [MaxResAndRate(8192, 4320, 30.0)]
    VvcLevel6 = 10,

    [Ordinal(99)]
    [Description("Level 6.1")]
    [Value("6.1")]
    [Aliases(["6.1", "99"])]
    [MaxBitRateK(120000)]
    [MaxResAndRate(7680, 4320, 60.0)]
    [MaxResAndRate(8192, 4320, 60.0)]
    VvcLevel61 = 11,

    [Ordinal(102)]
    [Description("Level 6.2")]
    [Value("6.2")]
    [Aliases(["6.2", "102"])]
    [MaxBitRateK(240000)]
    [MaxResAndRate(7680, 4320, 120.0)]
    [MaxResAndRate(8192, 4320, 120.0)]
    VvcLevel62 = 12
}
