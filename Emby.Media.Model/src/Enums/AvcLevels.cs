/*
 * Lists the AVC levels 1 through 6.2 as enum members. Each carries an Ordinal, a Description
 * label, a canonical Value string, the Aliases it may be written as, a MaxBitRateK figure and one
 * or more MaxResAndRate entries (width, height, frame rate). Where a level lists several
 * MaxResAndRate entries, each is a separate size and rate combination under the same limit.
 * Because Ordinal follows the level number rather than declaration order, ordering by Ordinal and
 * ordering by underlying value can differ.
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    /// <summary>
    /// Ordinals are the level digits run together, for example 31 for 3.1 and 6 for 60. They do not
    /// match the implicit underlying values, which run 0 to 20.
    /// </summary>
    public enum AvcLevels
    {
        /// <summary>
        /// Each whole-numbered level accepts three spellings, for example "1.0", "1" and "10". Its
        /// Value uses the dotted form while its Description drops the ".0".
        /// </summary>
        [Ordinal(10)]
        [Description("Level 1")]
        [Value("1.0")]
        [Aliases("1.0", "1", "10")]
        [MaxResAndRate(128,  96, 30)]
        [MaxResAndRate(176, 144, 15)]
        [MaxBitRateK(64)]
        AvcLevel1,

        /// <summary>
        /// Level 1b is declared after level 1 but has Ordinal 9 against 10. Sorting by Ordinal
        /// therefore puts 1b first, while sorting by underlying value puts it second. Its limits
        /// match level 1 apart from the bit rate, 128 against 64.
        /// </summary>
        [Ordinal(09)]
        [Description("Level 1b")]
        [Value("1b")]
        [Aliases("0.9", "1b", "9", "09")]
        [MaxResAndRate(128, 96, 30)]
        [MaxResAndRate(176, 144, 15)]
        [MaxBitRateK(128)]
        AvcLevel1b,

        [Ordinal(11)]
        [Description("Level 1.1")]
        [Value("1.1")]
        [Aliases("1.1", "11")]
        [MaxResAndRate(128, 96, 60)]
        [MaxResAndRate(176, 144, 30)]
        [MaxBitRateK(192)]
        AvcLevel11,

        [Ordinal(12)]
        [Description("Level 1.2")]
        [Value("1.2")]
        [Aliases("1.2", "12")]
        [MaxResAndRate(176, 144, 60)]
        [MaxResAndRate(352, 288, 15)]
        [MaxBitRateK(384)]
        AvcLevel12,

        [Ordinal(13)]
        [Description("Level 1.3")]
        [Value("1.3")]
        [Aliases("1.3", "13")]
        [MaxResAndRate(352, 288, 30)]
        [MaxBitRateK(768)]
        AvcLevel13,

        /// <summary>
        /// Level 2 has the same 352x288 at 30 entry as level 1.3, so only the bit rate, 2000
        /// against 768, separates them.
        /// </summary>
        [Ordinal(20)]
        [Description("Level 2")]
        [Value("2.0")]
        [Aliases("2.0", "2", "20")]
        [MaxResAndRate(352, 288, 30)]
        [MaxBitRateK(2000)]
        AvcLevel2,

        [Ordinal(21)]
        [Description("Level 2.1")]
        [Value("2.1")]
        [Aliases("2.1", "21")]
        [MaxResAndRate(352, 480, 30)]
        [MaxResAndRate(352, 576, 25)]
        [MaxBitRateK(4000)]
        AvcLevel21,

        /// <summary>
        /// Level 2.2 repeats every figure of level 2.1.
        /// </summary>
        [Ordinal(22)]
        [Description("Level 2.2")]
        [Value("2.2")]
        [Aliases("2.2", "22")]
        [MaxResAndRate(352, 480, 30)]
        [MaxResAndRate(352, 576, 25)]
        [MaxBitRateK(4000)]
        AvcLevel22,

        /// <summary>
        /// Fractional rates are accepted here. The entries trade size for rate at a similar pixel
        /// throughput: 720x480 at 30 gives 10,368,000 pixels per second, and 352x480 at 61.4 gives
        /// about 10,374,144.
        /// </summary>
        [Ordinal(30)]
        [Description("Level 3")]
        [Value("3.0")]
        [Aliases("3.0", "3", "30")]
        [MaxResAndRate(720, 480, 30)]
        [MaxResAndRate(720, 576, 25)]
        [MaxResAndRate(352, 576, 51.1)]
        [MaxResAndRate(352, 480, 61.4)]
        [MaxBitRateK(10000)]
        AvcLevel3,

        [Ordinal(31)]
        [Description("Level 3.1")]
        [Value("3.1")]
        [Aliases("3.1", "31")]
        [MaxResAndRate(720, 576, 66.7)]
        [MaxResAndRate(1280, 720, 30)]
        [MaxResAndRate(720, 480, 80)]
        [MaxBitRateK(14000)]
        AvcLevel31,

        [Ordinal(32)]
        [Description("Level 3.2")]
        [Value("3.2")]
        [Aliases("3.2", "32")]
        [MaxResAndRate(1280, 720, 60)]
        [MaxResAndRate(1280, 1024, 42.2)]
        [MaxBitRateK(20000)]
        AvcLevel32,

        /// <summary>
        /// Level 4 shares the 20000 bit rate of level 3.2 and lists 1920x1080. Level 4.1 lists
        /// 1920x1088 instead.
        /// </summary>
        [Ordinal(40)]
        [Description("Level 4")]
        [Value("4.0")]
        [Aliases("4.0", "4", "40")]
        [MaxResAndRate(1280, 720, 68.3)]
        [MaxResAndRate(1920, 1080, 30.1)]
        [MaxResAndRate(2048, 1024, 30)]
        [MaxBitRateK(20000)]
        AvcLevel4,

        [Ordinal(41)]
        [Description("Level 4.1")]
        [Value("4.1")]
        [Aliases("4.1", "41")]
        [MaxResAndRate(1280, 720, 68.3)]
        [MaxResAndRate(2048, 1024, 30)]
        [MaxResAndRate(1920, 1088, 30.1)]
        [MaxBitRateK(50000)]
        AvcLevel41,

        [Ordinal(42)]
        [Description("Level 4.2")]
        [Value("4.2")]
        [Aliases("4.2", "42")]
        [MaxResAndRate(2048, 1088, 60)]
        [MaxResAndRate(1920, 1088, 64)]
        [MaxResAndRate(1280, 720, 145.1)]
        [MaxBitRateK(50000)]
        AvcLevel42,

        [Ordinal(50)]
        [Description("Level 5")]
        [Value("5.0")]
        [Aliases("5.0", "5", "50")]
        [MaxResAndRate(2048, 1088, 67.8)]
        [MaxResAndRate(2560, 1920, 30.7)]
        [MaxResAndRate(3680, 1536, 26.7)]
        [MaxResAndRate(2048, 1024, 72)]
        [MaxResAndRate(1920, 1080, 72.3)]
        [MaxBitRateK(135000)]
        AvcLevel5,

        /// <summary>
        /// Levels 5.1, 5.2 and 6 all share the 240000 bit-rate figure. They differ only in their
        /// size and rate entries.
        /// </summary>
        [Ordinal(51)]
        [Description("Level 5.1")]
        [Value("5.1")]
        [Aliases("5.1", "51")]
        [MaxResAndRate(4096, 2304, 26.7)]
        [MaxResAndRate(4096, 2160, 28.5)]
        [MaxResAndRate(4096, 2048, 30)]
        [MaxResAndRate(3840, 2160, 31.7)]
        [MaxResAndRate(2560, 1920, 51.2)]
        [MaxResAndRate(1920, 1080, 120.5)]
        [MaxBitRateK(240000)]
        AvcLevel51,

        [Ordinal(52)]
        [Description("Level 5.2")]
        [Value("5.2")]
        [Aliases("5.2", "52")]
        [MaxResAndRate(4096, 2304, 56.3)]
        [MaxResAndRate(4096, 2160, 60)]
        [MaxResAndRate(4096, 2048, 63.3)]
        [MaxResAndRate(3840, 2160, 66.8)]
        [MaxResAndRate(2560, 1920, 108)]
        [MaxResAndRate(1920, 1080, 172)]
        [MaxBitRateK(240000)]
        AvcLevel52,

        [Ordinal(60)]
        [Description("Level 6")]
        [Value("6.0")]
        [Aliases("6.0", "6", "60")]
        [MaxResAndRate(8192, 4320, 30.2)]
        [MaxResAndRate(7680, 4320, 32.2)]
        [MaxResAndRate(3840, 2160, 128.9)]
        [MaxBitRateK(240000)]
        AvcLevel6,

        [Ordinal(61)]
        [Description("Level 6.1")]
        [Value("6.1")]
        [Aliases("6.1", "61")]
        [MaxResAndRate(8192, 4320, 60)]
        [MaxResAndRate(7680, 4320, 64.5)]
        [MaxResAndRate(3840, 2160, 257.9)]
        [MaxBitRateK(480000)]
        AvcLevel61,

        /// <summary>
        /// Level 6.2 is the last member and has the highest figures: 800000 bit rate and 3840x2160
        /// at 300.
        /// </summary>
        [Ordinal(62)]
        [Description("Level 6.2")]
        [Value("6.2")]
        [Aliases("6.2", "62")]
        [MaxResAndRate(8192, 4320, 120)]
        [MaxResAndRate(7680, 4320, 128.9)]
        [MaxResAndRate(3840, 2160, 300)]
        [MaxBitRateK(800000)]
        AvcLevel62
    }
}
