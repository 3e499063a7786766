/*
 * Maps colour-primaries codes to named members, each with a Description and, for a few, extra
 * spellings through Aliases. Every number is written out, so member order doesn't set it, and
 * numbers 13 to 21 are unused before jedec_p22 at 22.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum ColorPrimaries
    {
        /// <summary>
        /// Zero is the enum's default value, so an unset field reads as reserved0 rather than
        /// unspecified.
        /// </summary>
        [Description("reserved0")]
        reserved0 = 0,

        [Description("also ITU-R BT1361 / IEC 61966-2-4 / SMPTE RP177 Annex B")]
        bt709 = 1,

        [Aliases("unknown")]
        [Description("unspecified")]
        unspecified = 2,

        [Description("reserved")]
        reserved = 3,

        [Description("also FCC Title 47 Code of Federal Regulations 73.682 (a)(20)")]
        bt470m = 4,

        [Description("also ITU-R BT601-6 625 / ITU-R BT1358 625 / ITU-R BT1700 625 PAL & SECAM")]
        bt470bg = 5,

        [Description("also ITU-R BT601-6 525 / ITU-R BT1358 525 / ITU-R BT1700 NTSC")]
        smpte170m = 6,

        /// <summary>
        /// This Description refers to smpte170m just above, so the two members must stay next to
        /// each other.
        /// </summary>
        [Description("functionally identical to above")]
        smpte240m = 7,

        [Description("colour filters using Illuminant C")]
        film = 8,

        [Description("ITU-R BT2020")]
        bt2020 = 9,

        [Aliases("smptest428_1")]
        [Description("SMPTE ST 428-1 (CIE 1931 XYZ)")]
        smpte428 = 10,

        [Description("SMPTE ST 431-2 (2011) / DCI P3")]
        smpte431 = 11,

        [Description("SMPTE ST 432-1 (2010) / P3 D65 / Display P3")]
        smpte432 = 12,

        [Aliases(new[] { "ebu3213e", "ebu3213" })]
        [Description("JEDEC P22 phosphors")]
        jedec_p22 = 22
    }
}
