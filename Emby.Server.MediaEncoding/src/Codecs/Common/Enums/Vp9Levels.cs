/*
 * Lists fourteen VP9 levels numbered 0 to 13. Each is tagged with a description, an ordinal, a
 * MaxBitRateK cap and a MaxResAndRate limit of width, height and frame rate. The bitrate cap and
 * the resolution never shrink from one level to the next. Frame rate can drop, for example from 60
 * at level 4.1 to 30 at level 5.
 */
using System.ComponentModel;
using Emby.Server.MediaEncoding.Codecs.Common.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    public enum Vp9Levels
    {
        /// <summary>
        /// The ordinal is the level number times ten, so level 1 is 10 and level 1.1 is 11, while
        /// the enum value just counts up from 0.
        /// </summary>
        [Ordinal(10)]
        [Description("Level 1 (Main)")]
        [MaxBitRateK(200.0)]
        [MaxResAndRate(256, 144, 15.0)]
        Vp9Level1 = 0,

        [Ordinal(11)]
        [Description("Level 1.1 (Main)")]
        [MaxBitRateK(800.0)]
        [MaxResAndRate(384, 192, 30.0)]
        Vp9Level11 = 1,

        [Ordinal(20)]
        [Description("Level 2 (Main)")]
        [MaxBitRateK(1800.0)]
        [MaxResAndRate(480, 256, 30.0)]
        Vp9Level2 = 2,

        [Ordinal(21)]
        [Description("Level 2.1 (Main)")]
        [MaxBitRateK(3600.0)]
        [MaxResAndRate(640, 384, 30.0)]
        Vp9Level21 = 3,

        [Ordinal(30)]
        [Description("Level 3 (Main)")]
        [MaxBitRateK(7200.0)]
        [MaxResAndRate(1080, 512, 30.0)]
        Vp9Level3 = 4,

        [Ordinal(31)]
        [Description("Level 3.1 (Main)")]
        [MaxBitRateK(12000.0)]
        [MaxResAndRate(1280, 768, 30.0)]
        Vp9Level31 = 5,

        [Ordinal(40)]
        [Description("Level 4 (Main)")]
        [MaxBitRateK(18000.0)]
        [MaxResAndRate(2048, 1088, 30.0)]
        Vp9Level4 = 6,

        /// <summary>
        /// Shares level 4's 2048x1088 limit but allows 60 rather than 30 frames per second, and a
        /// 30000 rather than 18000 cap.
        /// </summary>
        [Ordinal(41)]
        [Description("Level 4.1 (Main)")]
        [MaxBitRateK(30000.0)]
        [MaxResAndRate(2048, 1088, 60.0)]
        Vp9Level41 = 7,

        [Ordinal(50)]
        [Description("Level 5 (Main)")]
        [MaxBitRateK(60000.0)]
        [MaxResAndRate(4096, 2176, 30.0)]
        Vp9Level5 = 8,

        [Ordinal(51)]
        [Description("Level 5.1 (Main)")]
        [MaxBitRateK(120000.0)]
        [MaxResAndRate(4096, 2176, 60.0)]
        Vp9Level51 = 9,

        [Ordinal(52)]
        [Description("Level 5.2 (Main)")]
        [MaxBitRateK(180000.0)]
        [MaxResAndRate(4096, 2176, 120.0)]
        Vp9Level52 = 10,

        /// <summary>
        /// Keeps level 5.2's 180000 cap, so bitrate alone does not separate the two levels; the
        /// larger 8192x4352 size does.
        /// </summary>
        [Ordinal(60)]
        [Description("Level 6 (Main)")]
        [MaxBitRateK(180000.0)]
        [MaxResAndRate(8192, 4352, 30.0)]
        Vp9Level6 = 11,

        [Ordinal(61)]
        [Description("Level 6.1 (Main)")]
        [MaxBitRateK(240000.0)]
        [MaxResAndRate(8192, 4352, 60.0)]
        Vp9Level61 = 12,

        [Ordinal(62)]
        [Description("Level 6.2 (Main)")]
        [MaxBitRateK(480000.0)]
        [MaxResAndRate(8192, 4352, 120.0)]
        Vp9Level62 = 13
    }
}
