/*
 * Lists H.265/HEVC levels for the Main tier (values 0 to 12) and the High tier (values 13 to 20).
 * Each level has an Ordinal, a Description naming level and tier, several MaxResAndRate limits, a
 * MaxBitRateK cap and Aliases with level spellings. Main tier Ordinals are the level times ten, so
 * 4.1 gives 41, and High tier Ordinals add 1000, so High 4.1 gives 1041. Ordering by Ordinal thus
 * puts every Main level before every High one. The High tier starts at Level 4 and has no entries
 * for levels 1 to 3.1.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Attributes;
using MediaBrowser.Model.Attributes;
using System.ComponentModel;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    /// <summary>
    /// Video level for H.265/HEVC
    /// </summary>
    public enum HevcLevels
    {
        /// <summary>
        /// Whole levels get three alias spellings, such as "1.0", "1" and "10". Point levels such
        /// as 2.1 get two, "2.1" and "21", because they have no single-digit form.
        /// </summary>
        [Ordinal(10)]
        [Description("Level 1 (Main)")]
        [MaxResAndRate(128, 96, 33.7d)]
        [MaxResAndRate(176, 144, 15d)]
        [MaxBitRateK(128)]
        [Aliases("1.0", "1", "10")]
        HevcMainTierLevel1 = 0,

        [Ordinal(20)]
        [Description("Level 2 (Main)")]
        [MaxResAndRate(176, 144, 100d)]
        [MaxResAndRate(352, 288, 30d)]
        [MaxBitRateK(1500)]
        [Aliases("2.0","2","20")]
        HevcMainTierLevel2 = 1,

        [Ordinal(21)]
        [Description("Level 2.1 (Main)")]
        [MaxResAndRate(352, 288, 60d)]
        [MaxResAndRate(640, 360, 30d)]
        [MaxBitRateK(3000)]
        [Aliases("2.1", "21")]
        HevcMainTierLevel21 = 2,

        /// <summary>
        /// Each MaxResAndRate entry pairs a larger frame with a lower rate. Level 3, for example,
        /// allows 640x360 at 67.5 but 960x540 only at 30.
        /// </summary>
        [Ordinal(30)]
        [Description("Level 3 (Main)")]
        [MaxResAndRate(640, 360, 67.5d)]
        [MaxResAndRate(720, 576, 37.5d)]
        [MaxResAndRate(960, 540, 30d)]
        [MaxBitRateK(6000)]
        [Aliases("3.0", "3", "30")]
        HevcMainTierLevel3 = 3,

        [Ordinal(31)]
        [Description("Level 3.1 (Main)")]
        [MaxResAndRate(720, 576, 75d)]
        [MaxResAndRate(960, 540, 60d)]
        [MaxResAndRate(1280, 720, 33.7d)]
        [MaxBitRateK(10000)]
        [Aliases("3.1", "31")]
        HevcMainTierLevel31 = 4,

        [Ordinal(40)]
        [Description("Level 4 (Main)")]
        [MaxResAndRate(1280, 720, 68d)]
        [MaxResAndRate(1920, 1080, 32d)]
        [MaxResAndRate(2048, 1080, 30d)]
        [MaxBitRateK(12000)]
        [Aliases("4.0", "4", "40")]
        HevcMainTierLevel4 = 5,

        [Ordinal(41)]
        [Description("Level 4.1 (Main)")]
        [MaxResAndRate(1280, 720, 136d)]
        [MaxResAndRate(1920, 1080, 64d)]
        [MaxResAndRate(2048, 1080, 60d)]
        [MaxBitRateK(20000)]
        [Aliases("4.1", "41")]
        HevcMainTierLevel41 = 6,

        [Ordinal(50)]
        [Description("Level 5 (Main)")]
        [MaxResAndRate(1920, 1080, 128d)]
        [MaxResAndRate(3840, 2160, 32d)]
        [MaxResAndRate(4096, 2160, 30d)]
        [MaxBitRateK(25000)]
        [Aliases("5.0", "5", "50")]
        HevcMainTierLevel5 = 7,

        [Ordinal(51)]
        [Description("Level 5.1 (Main)")]
        [MaxResAndRate(1920, 1080, 256d)]
        [MaxResAndRate(3840, 2160, 64d)]
        [MaxResAndRate(4096, 2160, 60d)]
        [MaxBitRateK(40000)]
        [Aliases("5.1", "51")]
        HevcMainTierLevel51 = 8,

        [Ordinal(52)]
        [Description("Level 5.2 (Main)")]
        [MaxResAndRate(1920, 1080, 300d)]
        [MaxResAndRate(3840, 2160, 128d)]
        [MaxResAndRate(4096, 2160, 120d)]
        [MaxBitRateK(60000)]
        [Aliases("5.2", "52")]
        HevcMainTierLevel52 = 9,

        /// <summary>
        /// Main Level 6 keeps the 60000 cap of Main Level 5.2 while its size limits rise to
        /// 7680x4320 and 8192x4320. The cap grows again only at 6.1, to 120000.
        /// </summary>
        [Ordinal(60)]
        [Description("Level 6 (Main)")]
        [MaxResAndRate(3840, 2160, 128d)]
        [MaxResAndRate(7680, 4320, 32d)]
        [MaxResAndRate(8192, 4320, 30d)]
        [MaxBitRateK(60000)]
        [Aliases("6.0", "6", "60")]
        HevcMainTierLevel6 = 10,

        [Ordinal(61)]
        [Description("Level 6.1 (Main)")]
        [MaxResAndRate(3840, 2160, 256d)]
        [MaxResAndRate(7680, 4320, 64d)]
        [MaxResAndRate(8192, 4320, 60d)]
        [MaxBitRateK(120000)]
        [Aliases("6.1", "61")]
        HevcMainTierLevel61 = 11,

        [Ordinal(62)]
        [Description("Level 6.2 (Main)")]
        [MaxResAndRate(3840, 2160, 300d)]
        [MaxResAndRate(7680, 4320, 128d)]
        [MaxResAndRate(8192, 4320, 120d)]
        [MaxBitRateK(240000)]
        [Aliases("6.2", "62")]
        HevcMainTierLevel62 = 12,

        /// <summary>
        /// Each High tier entry repeats the MaxResAndRate limits of the Main level with the same
        /// number and differs only in a higher MaxBitRateK, e.g. 30000 here versus 12000 for Main
        /// Level 4. Its Aliases are also the same as the Main entry's ("4.0", "4", "40"), so an
        /// alias string alone can match either tier.
        /// </summary>
        [Ordinal(1040)]
        [Description("Level 4 (High)")]
        [MaxResAndRate(1280, 720, 68d)]
        [MaxResAndRate(1920, 1080, 32d)]
        [MaxResAndRate(2048, 1080, 30d)]
        [MaxBitRateK(30000)]
        [Aliases("4.0", "4", "40")]
        HevcHighTierLevel4 = 13,

        [Ordinal(1041)]
        [Description("Level 4.1 (High)")]
        [MaxResAndRate(1280, 720, 136d)]
        [MaxResAndRate(1920, 1080, 64d)]
        [MaxResAndRate(2048, 1080, 60d)]
        [MaxBitRateK(50000)]
        [Aliases("4.1", "41")]
        HevcHighTierLevel41 = 14,

        [Ordinal(1050)]
        [Description("Level 5 (High)")]
        [MaxResAndRate(1920, 1080, 128d)]
        [MaxResAndRate(3840, 2160, 32d)]
        [MaxResAndRate(4096, 2160, 30d)]
        [MaxBitRateK(100000)]
        [Aliases("5.0", "5", "50")]
        HevcHighTierLevel5 = 15,

        [Ordinal(1051)]
        [Description("Level 5.1 (High)")]
        [MaxResAndRate(1920, 1080, 256d)]
        [MaxResAndRate(3840, 2160, 64d)]
        [MaxResAndRate(4096, 2160, 60d)]
        [MaxBitRateK(160000)]
        [Aliases("5.1", "51")]
        HevcHighTierLevel51 = 16,

        [Ordinal(1052)]
        [Description("Level 5.2 (High)")]
        [MaxResAndRate(1920, 1080, 300d)]
        [MaxResAndRate(3840, 2160, 128d)]
        [MaxResAndRate(4096, 2160, 120d)]
        [MaxBitRateK(240000)]
        [Aliases("5.2", "52")]
        HevcHighTierLevel52 = 17,

        /// <summary>
        /// High Level 6 also keeps the cap of the level before it, 240000 as in High 5.2. High 6.2
        /// then reaches the largest cap in the enum, 800000.
        /// </summary>
        [Ordinal(1060)]
        [Description("Level 6 (High)")]
        [MaxResAndRate(3840, 2160, 128d)]
        [MaxResAndRate(7680, 4320, 32d)]
        [MaxResAndRate(8192, 4320, 30d)]
        [MaxBitRateK(240000)]
        [Aliases("6.0", "6", "60")]
        HevcHighTierLevel6 = 18,

        [Ordinal(1061)]
        [Description("Level 6.1 (High)")]
        [MaxResAndRate(3840, 2160, 256d)]
        [MaxResAndRate(7680, 4320, 64d)]
        [MaxResAndRate(8192, 4320, 60d)]
        [MaxBitRateK(480000)]
        [Aliases("6.1", "61")]
        HevcHighTierLevel61 = 19,

        [Ordinal(1062)]
        [Description("Level 6.2 (High)")]
        [MaxResAndRate(3840, 2160, 300d)]
        [MaxResAndRate(7680, 4320, 128d)]
        [MaxResAndRate(8192, 4320, 120d)]
        [MaxBitRateK(800000)]
        [Aliases("6.2", "62")]
        HevcHighTierLevel62 = 20
    }
}
