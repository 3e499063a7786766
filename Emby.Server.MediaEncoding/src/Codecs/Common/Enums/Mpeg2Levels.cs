/*
 * Lists the four MPEG-2 levels from Low to High, each with an Ordinal rising by ten, one
 * size-and-rate limit, a MaxBitRateK cap and a short alias such as "ml" or "h-14".
 */
using Emby.Server.MediaEncoding.Codecs.Common.Attributes;
using MediaBrowser.Model.Attributes;
using System.ComponentModel;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    /// <summary>
    /// Video levels for MPEG 2
    /// </summary>
    public enum Mpeg2Levels
    {
        [Ordinal(10)]
        [Description("Low Level")]
        [MaxResAndRate(352, 288, 30d)]
        [MaxBitRateK(4000)]
        [Aliases("ll")]
        Mpeg2LevelLL = 0,

        [Ordinal(20)]
        [Description("Main Level")]
        [MaxResAndRate(720, 576, 30d)]
        [MaxBitRateK(15000)]
        [Aliases("ml")]
        Mpeg2LevelML = 1,

        /// <summary>
        /// High 1440 and High share 1152 rows and a rate of 60. They differ in width (1440 vs 1920)
        /// and in cap (60000 vs 80000).
        /// </summary>
        [Ordinal(30)]
        [Description("High 1440 Level")]
        [MaxResAndRate(1440, 1152, 60d)]
        [MaxBitRateK(60000)]
        [Aliases("h-14")]
        Mpeg2LevelH14 = 2,

        [Ordinal(40)]
        [Description("High Level")]
        [MaxResAndRate(1920, 1152, 60d)]
        [MaxBitRateK(80000)]
        [Aliases("hl")]
        Mpeg2LevelHL = 3
    }
}
