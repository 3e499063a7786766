/*
 * Names the MPEG-2 profiles with values 0 to 6. Ordinals run from 10 to 60 in steps of ten, plus
 * 90 for Multi-View, and Aliases give full and abbreviated spellings.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Attributes;
using MediaBrowser.Model.Attributes;
using System.ComponentModel;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    /// <summary>
    /// Video profile for MPEG 2
    /// </summary>
    public enum Mpeg2Profiles
    {
        [Ordinal(10)]
        [Description("Simple Profile")]
        [Aliases("simple", "sp")]
        Mpeg2ProfileSimple = 0,

        [Ordinal(20)]
        [Description("Main Profile")]
        [Aliases("main", "mp")]
        Mpeg2ProfileMain = 1,

        [Ordinal(30)]
        [Description("SNR Scalable Profile")]
        [Aliases("snr scalable", "snr")]
        Mpeg2ProfileSnr = 2,

        /// <summary>
        /// This is the only entry with a capitalised alias, "Spatially Scalable". Every other alias
        /// in the enum is lowercase or made of digits.
        /// </summary>
        [Ordinal(40)]
        [Description("Spatial Profile")]
        [Aliases("Spatially Scalable", "spatial")]
        Mpeg2ProfileSpatial = 3,

        [Ordinal(50)]
        [Description("High Profile")]
        [Aliases("high","hp")]
        Mpeg2ProfileHigh = 4,

        [Ordinal(60)]
        [Description("4:2:2 Profile")]
        [Aliases("4:2:2", "422")]
        Mpeg2Profile422 = 5,

        [Ordinal(90)]
        [Description("Multi-View Profile")]
        [Aliases("mvp")]
        Mpeg2ProfileMvp = 6,
    }
}
