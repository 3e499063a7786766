/*
 * Lists H.263 levels, each with an Ordinal, a Description, a MaxBitRateK and one or two
 * MaxResAndRate limits of width, height and frame rate. MaxBitRateK doubles from Level 40 to Level
 * 70 (2048, 4096, 8192, 16384). Levels 50 to 70 each list a 50 Hz pair and a 59.94 Hz pair.
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum H263Levels
    {
        [Ordinal(10)]
        [Description("Level 10")]
        [MaxBitRateK(64)]
        [MaxResAndRate(176, 144, 14.985)]
        H263Level10 = 0,

        [Ordinal(20)]
        [Description("Level 20")]
        [MaxBitRateK(128)]
        [MaxResAndRate(352, 288, 14.985)]
        H263Level20 = 1,

        [Ordinal(30)]
        [Description("Level 30")]
        [MaxBitRateK(384)]
        [MaxResAndRate(352, 288, 29.97)]
        H263Level30 = 2,

        [Ordinal(40)]
        [Description("Level 40")]
        [MaxBitRateK(2048)]
        [MaxResAndRate(352, 288, 29.97)]
        H263Level40 = 3,

        /// <summary>
        /// Ordinal 45 falls between Levels 40 and 50. Its limits, however, are 128 and 176×144 at
        /// 14.985, below Level 40's 2048 and 352×288 at 29.97.
        /// </summary>
        [Ordinal(45)]
        [Description("Level 45")]
        [MaxBitRateK(128)]
        [MaxResAndRate(176, 144, 14.985)]
        H263Level45 = 4,

        /// <summary>
        /// The two pairs give nearly equal pixel rates: 352×288×50 = 5,068,800 and 352×240×59.94 ≈
        /// 5,063,731 per second.
        /// </summary>
        [Ordinal(50)]
        [Description("Level 50")]
        [MaxBitRateK(4096)]
        [MaxResAndRate(352, 288, 50)]
        [MaxResAndRate(352, 240, 59.94)]
        H263Level50 = 5,

        [Ordinal(60)]
        [Description("Level 60")]
        [MaxBitRateK(8192)]
        [MaxResAndRate(720, 288, 50)]
        [MaxResAndRate(720, 240, 59.94)]
        H263Level60 = 6,

        [Ordinal(70)]
        [Description("Level 70")]
        [MaxBitRateK(16384)]
        [MaxResAndRate(720, 576, 50)]
        [MaxResAndRate(720, 480, 59.94)]
        H263Level70 = 7
    }
}
