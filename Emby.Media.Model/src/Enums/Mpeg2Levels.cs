/*
 * Lists MPEG-2 levels ordered by Ordinal from Low to High. Each level has a label, aliases, a
 * canonical Value, a bit-rate cap and a single resolution and frame-rate limit.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum Mpeg2Levels
    {
        /// <summary>
        /// Value is one of the numeric aliases rather than the short name, so the Low Level's
        /// canonical string is "10" while "ll" is only an alias.
        /// </summary>
        [Ordinal(10)]
        [Description("Low Level")]
        [Aliases("ll", "10", "14")]
        [Value("10")]
        [Attributes.MaxBitRateK(4000)]
        [Attributes.MaxResAndRate(352, 288, 30)]
        Mpeg2LevelLL,

        [Ordinal(20)]
        [Description("Main Level")]
        [Aliases("ml", "8", "5", "13")]
        [Value("8")]
        [Attributes.MaxBitRateK(15000)]
        [Attributes.MaxResAndRate(720, 576, 30)]
        Mpeg2LevelML,

        [Ordinal(30)]
        [Description("High 1440 Level")]
        [Aliases("h-14", "h14", "6", "11")]
        [Value("6")]
        [Attributes.MaxBitRateK(60000)]
        [Attributes.MaxResAndRate(1440, 1152, 60)]
        Mpeg2LevelH14,

        [Ordinal(40)]
        [Description("High Level")]
        [Aliases("hl", "2", "4", "10")]
        [Value("4")]
        [Attributes.MaxBitRateK(80000)]
        [Attributes.MaxResAndRate(1920, 1152, 60)]
        Mpeg2LevelHL,
    }
}
