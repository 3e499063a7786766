/*
 * Lists the HEVC High-tier levels with the same ordinals, aliases, values and resolution limits as
 * the matching HevcLevels members. Only the bit-rate caps differ and are larger: Level 4, for
 * example, has 30000 here against 12000 in HevcLevels. The member names repeat those of
 * HevcLevels, so the two sets are told apart only by their enum type.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    /// <summary>
    /// The list starts at Level 4, so Level 4's implicit numeric value is 0 here. It does not line
    /// up with the same-named HevcLevels member, where HevcLevel4 is 5.
    /// </summary>
    public enum HevcLevelsHigh
    {
        [Ordinal(40)]
        [Description("Level 4")]
        [Aliases("4.0", "120", "40", "4")]
        [Value("4.0")]
        [Attributes.MaxBitRateK(30000)]
        [Attributes.MaxResAndRate(1280, 720, 68)]
        [Attributes.MaxResAndRate(1920, 1080, 32)]
        [Attributes.MaxResAndRate(2048, 1080, 30)]
        HevcLevel4,

        [Ordinal(41)]
        [Description("Level 4.1")]
        [Aliases("4.1", "123", "41")]
        [Value("4.1")]
        [Attributes.MaxBitRateK(50000)]
        [Attributes.MaxResAndRate(1280, 720, 136)]
        [Attributes.MaxResAndRate(1920, 1080, 64)]
        [Attributes.MaxResAndRate(2048, 1080, 60)]
        HevcLevel41,

        [Ordinal(50)]
        [Description("Level 5")]
        [Aliases("5.0", "150", "50", "5")]
        [Value("5.0")]
        [Attributes.MaxBitRateK(100000)]
        [Attributes.MaxResAndRate(1920, 1080, 128)]
        [Attributes.MaxResAndRate(3840, 2160, 32)]
        [Attributes.MaxResAndRate(4096, 2160, 30)]
        HevcLevel5,

        [Ordinal(51)]
        [Description("Level 5.1")]
        [Aliases("5.1", "153", "51")]
        [Value("5.1")]
        [Attributes.MaxBitRateK(160000)]
        [Attributes.MaxResAndRate(1920, 1080, 256)]
        [Attributes.MaxResAndRate(3840, 2160, 64)]
        [Attributes.MaxResAndRate(4096, 2160, 60)]
        HevcLevel51,

        [Ordinal(52)]
        [Description("Level 5.2")]
        [Aliases("5.2", "156", "52")]
        [Value("5.2")]
        [Attributes.MaxBitRateK(240000)]
        [Attributes.MaxResAndRate(1920, 1080, 300)]
        [Attributes.MaxResAndRate(3840, 2160, 128)]
        [Attributes.MaxResAndRate(4096, 2160, 120)]
        HevcLevel52,

        /// <summary>
        /// As in HevcLevels, Level 6 repeats the Level 5.2 cap (240000), so bit rate alone does not
        /// order these two.
        /// </summary>
        [Ordinal(60)]
        [Description("Level 6")]
        [Aliases("6.0", "180", "6")]
        [Value("6.0")]
        [Attributes.MaxBitRateK(240000)]
        [Attributes.MaxResAndRate(3840, 2160, 128)]
        [Attributes.MaxResAndRate(7680, 4320, 32)]
        [Attributes.MaxResAndRate(8192, 4320, 30)]
        HevcLevel6,

        [Ordinal(61)]
        [Description("Level 6.1")]
        [Aliases("6.1", "183", "61")]
        [Value("6.1")]
        [Attributes.MaxBitRateK(480000)]
        [Attributes.MaxResAndRate(3840, 2160, 256)]
        [Attributes.MaxResAndRate(7680, 4320, 64)]
        [Attributes.MaxResAndRate(8192, 4320, 60)]
        [Attributes.MaxResAndRate(8192, 8192, 30)]
        HevcLevel61,

        /// <summary>
        /// Level 6.2 has the largest cap of either level enum, 800000.
        /// </summary>
        [Ordinal(62)]
        [Description("Level 6.2")]
        [Aliases("6.2", "186", "62")]
        [Value("6.2")]
        [Attributes.MaxBitRateK(800000)]
        [Attributes.MaxResAndRate(3840, 2160, 300)]
        [Attributes.MaxResAndRate(7680, 4320, 128)]
        [Attributes.MaxResAndRate(8192, 4320, 120)]
        [Attributes.MaxResAndRate(8192, 8192, 60)]
        HevcLevel62,
    }
}
