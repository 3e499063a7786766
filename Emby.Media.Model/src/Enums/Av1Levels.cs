/*
 * Lists the AV1 levels 2.0 through 6.3 as enum members, each carrying an Ordinal and a Description
 * label, and for most a MaxResAndRate entry (width, height, frame rate) and a MaxBitRateK figure.
 * All the per-level data is held in attributes, so reading a level's limits means reading these
 * attributes off the enum field.
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    /// <summary>
    /// Ordinals run 0 to 19 in declaration order and so match the implicit underlying values. The
    /// leading zeros in 00 to 07 are plain decimal literals in C#, so 07 is simply seven.
    /// </summary>
    public enum Av1Levels
    {
        /// <summary>
        /// 15 * 1000 is a constant expression folded at compile time to 15000. The later levels use
        /// the same style, so 100 * 1000 is 100000.
        /// </summary>
        [Ordinal(00)]
        [Description("Level 2.0")]
        [MaxResAndRate(426, 240, 30)]
        [MaxBitRateK(15 * 1000)]
        Av1Level20,

        [Ordinal(01)]
        [Description("Level 2.1")]
        [MaxBitRateK(30 * 1000)]
        [MaxResAndRate(640, 360, 30)]
        Av1Level21,

        /// <summary>
        /// Levels 2.2, 2.3, 3.2, 3.3, 4.2 and 4.3 have no MaxResAndRate or MaxBitRateK attribute,
        /// so no size, rate or bit-rate figure exists for them here.
        /// </summary>
        [Ordinal(02)]
        [Description("Level 2.2")]
        Av1Level22,

        [Ordinal(03)]
        [Description("Level 2.3")]
        Av1Level23,

        [Ordinal(04)]
        [Description("Level 3.0")]
        [MaxResAndRate(845, 480, 30)]
        [MaxBitRateK(60 * 1000)]
        Av1Level30,

        [Ordinal(05)]
        [Description("Level 3.1")]
        [MaxResAndRate(1280, 720, 30)]
        [MaxBitRateK(100 * 1000)]
        Av1Level31,

        [Ordinal(06)]
        [Description("Level 3.2")]
        Av1Level32,

        [Ordinal(07)]
        [Description("Level 3.3")]
        Av1Level33,

        [Ordinal(8)]
        [Description("Level 4.0")]
        [MaxResAndRate(1920, 1080, 30)]
        [MaxBitRateK(120 * 1000)]
        Av1Level40,

        [Ordinal(9)]
        [Description("Level 4.1")]
        [MaxResAndRate(1920, 1080, 60)]
        [MaxBitRateK(200 * 1000)]
        Av1Level41,

        [Ordinal(10)]
        [Description("Level 4.2")]
        Av1Level42,

        [Ordinal(11)]
        [Description("Level 4.3")]
        Av1Level43,

        [Ordinal(12)]
        [Description("Level 5.0")]
        [MaxResAndRate(3840, 2160, 30)]
        [MaxBitRateK(300 * 1000)]
        Av1Level50,

        [Ordinal(13)]
        [Description("Level 5.1")]
        [MaxResAndRate(3840, 2160, 60)]
        [MaxBitRateK(400 * 1000)]
        Av1Level51,

        [Ordinal(14)]
        [Description("Level 5.2")]
        [MaxResAndRate(3840, 2160, 120)]
        [MaxBitRateK(600 * 1000)]
        Av1Level52,

        /// <summary>
        /// Level 5.3 repeats the 5.2 figures exactly: 3840x2160 at 120 and 600 * 1000.
        /// </summary>
        [Ordinal(15)]
        [Description("Level 5.3")]
        [MaxResAndRate(3840, 2160, 120)]
        [MaxBitRateK(600 * 1000)]
        Av1Level53,

        /// <summary>
        /// Level 6.0 keeps the same 600000 bit-rate figure as 5.2 and 5.3 while raising the size to
        /// 7680x4320.
        /// </summary>
        [Ordinal(16)]
        [Description("Level 6.0")]
        [MaxResAndRate(7680, 4320, 30)]
        [MaxBitRateK(600 * 1000)]
        Av1Level60,

        [Ordinal(17)]
        [Description("Level 6.1")]
        [MaxResAndRate(7680, 4320, 60)]
        [MaxBitRateK(1000 * 1000)]
        Av1Level61,

        /// <summary>
        /// 1.600 * 1000 * 1000 is a double product, so the cast is needed to turn it into the int
        /// constant 1600000. Level 6.3 below repeats these figures.
        /// </summary>
        [Ordinal(18)]
        [Description("Level 6.2")]
        [MaxResAndRate(7680, 4320, 120)]
        [MaxBitRateK((int)(1.600 * 1000 * 1000))]
        Av1Level62,

        [Ordinal(19)]
        [Description("Level 6.3")]
        [MaxResAndRate(7680, 4320, 120)]
        [MaxBitRateK((int)(1.600 * 1000 * 1000))]
        Av1Level63,
    }
}
