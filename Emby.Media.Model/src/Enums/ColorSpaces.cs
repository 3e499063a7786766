/*
 * Names the colour-space codes 0 to 17 with no gaps. Each member has a Description, and many have
 * Aliases holding other spellings of the same member. Every number is written out, so members can
 * be reordered, but a number must not be moved or reused.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum ColorSpaces
    {
        /// <summary>
        /// Here zero is rgb, unlike the primaries and transfer enums, so default(ColorSpaces) reads
        /// as rgb and not as unspecified.
        /// </summary>
        [Aliases("gbr")]
        [Description("order of coefficients is actually GBR, also IEC 61966-2-1 (sRGB), YZX and ST 428-1")]
        rgb = 0,

        [Description("also ITU-R BT1361 / IEC 61966-2-4 xvYCC709 / SMPTE RP177 Annex B")]
        bt709 = 1,

        [Aliases("unknown")]
        [Description("unspecified")]
        unspecified = 2,

        [Description("reserved")]
        reserved = 3,

        [Description("FCC Title 47 Code of Federal Regulations 73.682 (a)(20)")]
        fcc = 4,

        [Aliases(new[] { "bt470", "bt601" })]
        [Description("also ITU-R BT601-6 625 / ITU-R BT1358 625 / ITU-R BT1700 625 PAL & SECAM / IEC 61966-2-4 xvYCC601")]
        bt470bg = 5,

        [Aliases("smpte170")]
        [Description("also ITU-R BT601-6 525 / ITU-R BT1358 525 / ITU-R BT1700 NTSC")]
        smpte170m = 6,

        /// <summary>
        /// The Description points at smpte170m just above, so keep the two members next to each
        /// other.
        /// </summary>
        [Aliases("smpte240")]
        [Description("functionally identical to above")]
        smpte240m = 7,

        [Aliases("ycocg")]
        [Description("Used by Dirac / VC-2 and H.264 FRext, see ITU-T SG16")]
        ycgco = 8,

        /// <summary>
        /// The plain alias bt2020 belongs to this non-constant luminance member. bt2020_cl lists
        /// only spellings marked with cl or c.
        /// </summary>
        [Aliases(new[] { "bt2020ncl", "bt2020_nc", "bt2020nc", "bt2020" })]
        [Description("ITU-R BT2020 non-constant luminance system")]
        bt2020_ncl = 9,

        [Aliases(new[] { "bt2020cl", "bt2020_c", "bt2020c" })]
        [Description("ITU-R BT2020 constant luminance system")]
        bt2020_cl = 10,

        [Description("SMPTE 2085, Y'D'zD'x")]
        smpte2085 = 11,

        [Aliases(new[] { "chroma_derived_nc", "chroma_derivednc", "chromaderivednc" })]
        [Description("Chromaticity-derived non-constant luminance system")]
        chroma_derived_ncl = 12,

        [Aliases(new[] { "chroma_derived_c", "chroma_derivedc", "chromaderivedc" })]
        [Description("Chromaticity-derived constant luminance system")]
        chroma_derived_cl = 13,

        /// <summary>
        /// Aliases with hyphens, such as bt2100-0, hold spellings that can't be written as C#
        /// identifiers.
        /// </summary>
        [Aliases(new[] { "bt2100", "bt2100-0" })]
        [Description("ITU-R BT.2100-0, ICtCp")]
        ictcp = 14,

        [Description("SMPTE ST 2128, IPT-C2")]
        ipt_c2 = 15,

        [Description("YCgCo-R, even addition of bits")]
        ycgco_re = 16,

        [Description("YCgCo-R, odd addition of bits")]
        ycgco_ro = 17
    }
}
