/*
 * Lists the HEVC Main-tier levels as enum members whose meaning lives entirely in attributes: a
 * sort key (Ordinal), a display label, accepted spellings (Aliases), a canonical string (Value), a
 * bit-rate cap and one or more width, height and frame-rate limits. The members have no explicit
 * numeric values, so each one's underlying number is its declaration position. Ordinal, not that
 * number, carries the level as ten times the level figure, so Level 5.1 has Ordinal 51.
 * HevcLevelsHigh repeats the levels from 4 upward with larger bit-rate caps.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    /// <summary>
    /// Members are declared from the lowest level to the highest, which matches Ordinal order.
    /// Inserting a member anywhere but the end shifts the implicit numeric value of every member
    /// after it.
    /// </summary>
    public enum HevcLevels
    {
        /// <summary>
        /// Aliases mix the dotted form, the level times ten and the level times 30 (1 x 30 = 30,
        /// 2.1 x 30 = 63, 4 x 30 = 120). A single digit is added only for levels 1, 3, 4, 5 and 6.
        /// Level 3 omits "30" and Level 6 omits "60", because those are already the times-30
        /// aliases of Level 1 and Level 2.
        /// </summary>
        [Ordinal(10)]
        [Description("Level 1")]
        [Aliases("1.0", "30", "10", "1")]
        [Value("1.0")]
        [Attributes.MaxBitRateK(128)]
        [Attributes.MaxResAndRate(128, 96, 33.7)]
        [Attributes.MaxResAndRate(176, 144, 15)]
        HevcLevel1,

        [Ordinal(20)]
        [Description("Level 2")]
        [Aliases("2.0", "60", "20")]
        [Value("2.0")]
        [Attributes.MaxBitRateK(1500)]
        [Attributes.MaxResAndRate(176, 144, 100)]
        [Attributes.MaxResAndRate(352, 288, 30)]
        HevcLevel2,

        [Ordinal(21)]
        [Description("Level 2.1")]
        [Aliases("2.1", "63", "21")]
        [Value("2.1")]
        [Attributes.MaxBitRateK(3000)]
        [Attributes.MaxResAndRate(352, 288, 60)]
        [Attributes.MaxResAndRate(640, 360, 30)]
        HevcLevel21,

        [Ordinal(30)]
        [Description("Level 3")]
        [Aliases("3.0", "90", "3")]
        [Value("3.0")]
        [Attributes.MaxBitRateK(6000)]
        [Attributes.MaxResAndRate(640, 360, 67.5)]
        [Attributes.MaxResAndRate(720, 576, 37.5)]
        [Attributes.MaxResAndRate(960, 540, 30)]
        HevcLevel3,

        [Ordinal(31)]
        [Description("Level 3.1")]
        [Aliases("3.1", "93", "31")]
        [Value("3.1")]
        [Attributes.MaxBitRateK(10000)]
        [Attributes.MaxResAndRate(720, 576, 75)]
        [Attributes.MaxResAndRate(960, 540, 60)]
        [Attributes.MaxResAndRate(1280, 720, 33.7)]
        HevcLevel31,

        [Ordinal(40)]
        [Description("Level 4")]
        [Aliases("4.0", "120", "40", "4")]
        [Value("4.0")]
        [Attributes.MaxBitRateK(12000)]
        [Attributes.MaxResAndRate(1280, 720, 68)]
        [Attributes.MaxResAndRate(1920, 1080, 32)]
        [Attributes.MaxResAndRate(2048, 1080, 30)]
        HevcLevel4,

        [Ordinal(41)]
        [Description("Level 4.1")]
        [Aliases("4.1", "123", "41")]
        [Value("4.1")]
        [Attributes.MaxBitRateK(20000)]
        [Attributes.MaxResAndRate(1280, 720, 136)]
        [Attributes.MaxResAndRate(1920, 1080, 64)]
        [Attributes.MaxResAndRate(2048, 1080, 60)]
        HevcLevel41,

        [Ordinal(50)]
        [Description("Level 5")]
        [Aliases("5.0", "150", "50", "5")]
        [Value("5.0")]
        [Attributes.MaxBitRateK(25000)]
        [Attributes.MaxResAndRate(1920, 1080, 128)]
        [Attributes.MaxResAndRate(3840, 2160, 32)]
        [Attributes.MaxResAndRate(4096, 2160, 30)]
        HevcLevel5,

        [Ordinal(51)]
        [Description("Level 5.1")]
        [Aliases("5.1", "153", "51")]
        [Value("5.1")]
        [Attributes.MaxBitRateK(40000)]
        [Attributes.MaxResAndRate(1920, 1080, 256)]
        [Attributes.MaxResAndRate(3840, 2160, 64)]
        [Attributes.MaxResAndRate(4096, 2160, 60)]
        HevcLevel51,

        [Ordinal(52)]
        [Description("Level 5.2")]
        [Aliases("5.2", "156", "52")]
        [Value("5.2")]
        [Attributes.MaxBitRateK(60000)]
        [Attributes.MaxResAndRate(1920, 1080, 300)]
        [Attributes.MaxResAndRate(3840, 2160, 128)]
        [Attributes.MaxResAndRate(4096, 2160, 120)]
        HevcLevel52,

        /// <summary>
        /// Level 6 has the same 60000 bit-rate cap as Level 5.2, so the cap alone does not separate
        /// them. Its frame limits move up to 7680x4320 and 8192x4320.
        /// </summary>
        [Ordinal(60)]
        [Description("Level 6")]
        [Aliases("6.0", "180", "6")]
        [Value("6.0")]
        [Attributes.MaxBitRateK(60000)]
        [Attributes.MaxResAndRate(3840, 2160, 128)]
        [Attributes.MaxResAndRate(7680, 4320, 32)]
        [Attributes.MaxResAndRate(8192, 4320, 30)]
        HevcLevel6,

        /// <summary>
        /// From Level 6.1 a fourth limit, 8192x8192, is added, and the cap doubles per sub-level:
        /// 120000 here and 240000 at 6.2.
        /// </summary>
        [Ordinal(61)]
        [Description("Level 6.1")]
        [Aliases("6.1", "183", "61")]
        [Value("6.1")]
        [Attributes.MaxBitRateK(120000)]
        [Attributes.MaxResAndRate(3840, 2160, 256)]
        [Attributes.MaxResAndRate(7680, 4320, 64)]
        [Attributes.MaxResAndRate(8192, 4320, 60)]
        [Attributes.MaxResAndRate(8192, 8192, 30)]
        HevcLevel61,

        [Ordinal(62)]
        [Description("Level 6.2")]
        [Aliases("6.2", "186", "62")]
        [Value("6.2")]
        [Attributes.MaxBitRateK(240000)]
        [Attributes.MaxResAndRate(3840, 2160, 300)]
        [Attributes.MaxResAndRate(7680, 4320, 128)]
        [Attributes.MaxResAndRate(8192, 4320, 120)]
        [Attributes.MaxResAndRate(8192, 8192, 60)]
        HevcLevel62,
    }
}
