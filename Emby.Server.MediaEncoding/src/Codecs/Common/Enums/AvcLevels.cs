/*
 * Catalogues the H.264 (AVC) levels as enum members that carry attribute data. Each member has one
 * or more resolution-and-frame-rate combinations, a bitrate figure, a canonical Value string,
 * Aliases for other spellings, an Ordinal and a display Description. The Ordinal is the level
 * number without its dot, so 3.1 gives 31. Sorting by Ordinal therefore differs from declaration
 * order only at Level 1b. Code that reads these attributes decides how they are applied.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Attributes;
using MediaBrowser.Model.Attributes;
using System.ComponentModel;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    public enum AvcLevels
    {
        /// <summary>
        /// Several MaxResAndRate attributes on one member give alternative width, height and
        /// frame-rate combinations, here 128x96 at 30 and 176x144 at 15. The Aliases repeat the
        /// Value string and add the undotted "1" and "10" forms.
        /// </summary>
        [MaxResAndRate(128, 96, 30.0)]
        [MaxResAndRate(176, 144, 15.0)]
        [MaxBitRateK(64.0)]
        [Value("1.0")]
        [Aliases("1.0", "1", "10")]
        [Ordinal(10)]
        [Description("Level 1")]
        AvcLevel1,

        /// <summary>
        /// Level 1b is declared after Level 1, so its enum number is 1, but its Ordinal of 9 sorts
        /// it before Level 1. The "0.9", "9" and "09" aliases map that numeric spelling to this
        /// member. Its resolutions match Level 1, and only its bitrate figure differs: 128 against
        /// 64.
        /// </summary>
        [MaxResAndRate(128, 96, 30.0)]
        [MaxResAndRate(176, 144, 15.0)]
        [MaxBitRateK(128.0)]
        [Value("1b")]
        [Aliases("0.9", "1b", "9", "09")]
        [Ordinal(9)]
        [Description("Level 1b")]
        AvcLevel1b,

        [MaxResAndRate(128, 96, 60.0)]
        [MaxResAndRate(176, 144, 30.0)]
        [MaxBitRateK(192.0)]
        [Value("1.1")]
        [Aliases("1.1", "11")]
        [Ordinal(11)]
        [Description("Level 1.1")]
        AvcLevel11,

        [MaxResAndRate(176, 144, 60.0)]
        [MaxResAndRate(352, 288, 15.0)]
        [MaxBitRateK(384.0)]
        [Value("1.2")]
        [Aliases("1.2", "12")]
        [Ordinal(12)]
        [Description("Level 1.2")]
        AvcLevel12,

        [MaxResAndRate(352, 288, 30.0)]
        [MaxBitRateK(768.0)]
        [Value("1.3")]
        [Aliases("1.3", "13")]
        [Ordinal(13)]
        [Description("Level 1.3")]
        AvcLevel13,

        [MaxResAndRate(352, 288, 30.0)]
        [MaxBitRateK(2000.0)]
        [Value("2.0")]
        [Aliases("2.0", "2", "20")]
        [Ordinal(20)]
        [Description("Level 2")]
        AvcLevel2,

        /// <summary>
        /// Levels 2.1 and 2.2 carry identical resolution, rate and bitrate attributes, so only
        /// Value, Aliases, Ordinal and Description tell them apart.
        /// </summary>
        [MaxResAndRate(352, 480, 30.0)]
        [MaxResAndRate(352, 576, 25.0)]
        [MaxBitRateK(4000.0)]
        [Value("2.1")]
        [Aliases("2.1", "21")]
        [Ordinal(21)]
        [Description("Level 2.1")]
        AvcLevel21,

        [MaxResAndRate(352, 480, 30.0)]
        [MaxResAndRate(352, 576, 25.0)]
        [MaxBitRateK(4000.0)]
        [Value("2.2")]
        [Aliases("2.2", "22")]
        [Ordinal(22)]
        [Description("Level 2.2")]
        AvcLevel22,

        [MaxResAndRate(720, 480, 30.0)]
        [MaxResAndRate(720, 576, 25.0)]
        [MaxBitRateK(10000.0)]
        [Value("3.0")]
        [Aliases("3.0", "3", "30")]
        [Ordinal(30)]
        [Description("Level 3")]
        AvcLevel3,

        [MaxResAndRate(720, 576, 60.0)]
        [MaxResAndRate(1280, 720, 30.0)]
        [MaxBitRateK(14000.0)]
        [Value("3.1")]
        [Aliases("3.1", "31")]
        [Ordinal(31)]
        [Description("Level 3.1")]
        AvcLevel31,

        [MaxResAndRate(1280, 720, 60.0)]
        [MaxBitRateK(20000.0)]
        [Value("3.2")]
        [Aliases("3.2", "32")]
        [Ordinal(32)]
        [Description("Level 3.2")]
        AvcLevel32,

        /// <summary>
        /// Level 4 shares the 20000 bitrate figure with Level 3.2 and adds a 2048x1024 at 30
        /// combination. Level 4.1 keeps these resolutions and raises the bitrate to 50000.
        /// </summary>
        [MaxResAndRate(1280, 720, 60.0)]
        [MaxResAndRate(2048, 1024, 30.0)]
        [MaxBitRateK(20000.0)]
        [Value("4.0")]
        [Aliases("4.0", "4", "40")]
        [Ordinal(40)]
        [Description("Level 4")]
        AvcLevel4,

        [MaxResAndRate(1280, 720, 60.0)]
        [MaxResAndRate(2048, 1024, 30.0)]
        [MaxBitRateK(50000.0)]
        [Value("4.1")]
        [Aliases("4.1", "41")]
        [Ordinal(41)]
        [Description("Level 4.1")]
        AvcLevel41,

        [MaxResAndRate(2048, 1080, 60.0)]
        [MaxBitRateK(50000.0)]
        [Value("4.2")]
        [Aliases("4.2", "42")]
        [Ordinal(42)]
        [Description("Level 4.2")]
        AvcLevel42,

        /// <summary>
        /// Level 5 is the only member with three resolution-and-rate combinations.
        /// </summary>
        [MaxResAndRate(2048, 1080, 60.0)]
        [MaxResAndRate(2560, 1920, 30.0)]
        [MaxResAndRate(3680, 1536, 25.0)]
        [MaxBitRateK(135000.0)]
        [Value("5.0")]
        [Aliases("5.0", "5", "50")]
        [Ordinal(50)]
        [Description("Level 5")]
        AvcLevel5,

        /// <summary>
        /// Levels 5.1, 5.2 and 6.0 share the 240000 bitrate figure and differ only in their single
        /// resolution-and-rate attribute.
        /// </summary>
        [MaxResAndRate(4096, 2048, 30.0)]
        [MaxBitRateK(240000.0)]
        [Value("5.1")]
        [Aliases("5.1", "51")]
        [Ordinal(51)]
        [Description("Level 5.1")]
        AvcLevel51,

        [MaxResAndRate(4096, 2160, 60.0)]
        [MaxBitRateK(240000.0)]
        [Value("5.2")]
        [Aliases("5.2", "52")]
        [Ordinal(52)]
        [Description("Level 5.2")]
        AvcLevel52,

        [MaxResAndRate(8192, 4320, 30.0)]
        [MaxBitRateK(240000.0)]
        [Value("6.0")]
        [Aliases("6.0", "6", "60")]
        [Ordinal(60)]
        [Description("Level 6")]
        AvcLevel6,

        [MaxResAndRate(8192, 4320, 60.0)]
        [MaxBitRateK(480000.0)]
        [Value("6.1")]
        [Aliases("6.1", "61")]
        [Ordinal(61)]
        [Description("Level 6.1")]
        AvcLevel61,

        /// <summary>
        /// Level 6.2 is the last member, with enum number 19, Ordinal 62 and the highest frame rate
        /// listed, 120.
        /// </summary>
        [MaxResAndRate(8192, 4320, 120.0)]
        [MaxBitRateK(800000.0)]
        [Value("6.2")]
        [Aliases("6.2", "62")]
        [Ordinal(62)]
        [Description("Level 6.2")]
        AvcLevel62
    }
}
