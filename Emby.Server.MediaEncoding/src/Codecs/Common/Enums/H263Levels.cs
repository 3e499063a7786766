/*
 * Lists the H.263 levels with enum values 0 to 7. Each level carries an Ordinal equal to its level
 * number, a Description, one or two MaxResAndRate limits and a MaxBitRateK cap.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Attributes;
using MediaBrowser.Model.Attributes;
using System.ComponentModel;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    /// <summary>
    /// Video levels for H.263
    /// </summary>
    public enum H263Levels
    {
        [Ordinal(10)]
        [Description("Level 10")]
        [MaxResAndRate(176, 144, 14.985d)]
        [MaxBitRateK(64)]
        H263Level10 = 0,

        [Ordinal(20)]
        [Description("Level 20")]
        [MaxResAndRate(352, 288, 14.985d)]
        [MaxBitRateK(128)]
        H263Level20 = 1,

        [Ordinal(30)]
        [Description("Level 30")]
        [MaxResAndRate(352, 288, 29.97d)]
        [MaxBitRateK(384)]
        H263Level30 = 2,

        [Ordinal(40)]
        [Description("Level 40")]
        [MaxResAndRate(352, 288, 29.97d)]
        [MaxBitRateK(2048)]
        H263Level40 = 3,

        /// <summary>
        /// Level 45 falls between 40 and 50 by both Ordinal and value. Its size and rate equal
        /// Level 10's and its cap equals Level 20's, so all three are below Level 40's.
        /// </summary>
        [Ordinal(45)]
        [Description("Level 45")]
        [MaxResAndRate(176, 144, 14.985d)]
        [MaxBitRateK(128)]
        H263Level45 = 4,

        /// <summary>
        /// From Level 50 on there are two MaxResAndRate entries with the same width: 288 rows at 50
        /// and 240 rows at 59.94.
        /// </summary>
        [Ordinal(50)]
        [Description("Level 50")]
        [MaxResAndRate(352, 288, 50d)]
        [MaxResAndRate(352, 240, 59.94d)]
        [MaxBitRateK(4096)]
        H263Level50 = 5,

        [Ordinal(60)]
        [Description("Level 60")]
        [MaxResAndRate(720, 288, 50d)]
        [MaxResAndRate(720, 240, 59.94d)]
        [MaxBitRateK(8192)]
        H263Level60 = 6,

        [Ordinal(70)]
        [Description("Level 70")]
        [MaxResAndRate(720, 576, 50d)]
        [MaxResAndRate(720, 480, 59.94d)]
        [MaxBitRateK(16384)]
        H263Level70 = 7
    }
}
