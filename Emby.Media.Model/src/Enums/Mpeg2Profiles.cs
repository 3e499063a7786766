/*
 * Lists MPEG-2 profiles, each with a display label, aliases, a canonical Value string, a sort key
 * and a bit depth. Every member allows only 8-bit samples. Ordinals rise in steps of 10 through
 * the 4:2:2 profile, then jump to 90 for Multi-View.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum Mpeg2Profiles
    {
        [Description("Simple Profile")]
        [Aliases("simple", "sp")]
        [Value("simple")]
        [Ordinal(10)]
        [Attributes.BitDepth(8)]
        Mpeg2ProfileSimple,

        [Description("Main Profile")]
        [Aliases("main", "mp")]
        [Value("main")]
        [Ordinal(20)]
        [Attributes.BitDepth(8)]
        Mpeg2ProfileMain,

        [Description("SNR Scalable Profile")]
        [Aliases("snr scalable", "snr")]
        [Value("snr")]
        [Ordinal(30)]
        [Attributes.BitDepth(8)]
        Mpeg2ProfileSnr,

        [Description("Spatial Profile")]
        [Aliases("Spatially Scalable", "spatial")]
        [Value("spatial")]
        [Ordinal(40)]
        [Attributes.BitDepth(8)]
        Mpeg2ProfileSpatial,

        [Description("High Profile")]
        [Aliases("high", "hp")]
        [Value("high")]
        [Ordinal(50)]
        [Attributes.BitDepth(8)]
        Mpeg2ProfileHigh,

        /// <summary>
        /// The 4:2:2 profile accepts the colon form as an alias but uses 422 as its Value.
        /// </summary>
        [Description("4:2:2 Profile")]
        [Aliases("4:2:2", "422")]
        [Value("422")]
        [Ordinal(60)]
        [Attributes.BitDepth(8)]
        Mpeg2Profile422,

        [Description("Multi-View Profile")]
        [Aliases("mvp")]
        [Value("mvp")]
        [Ordinal(90)]
        [Attributes.BitDepth(8)]
        Mpeg2ProfileMvp
    }
}
