/*
 * Names the transfer-characteristic codes 0 to 18 with no gaps. Each has a Description, and most
 * have Aliases for other spellings. Only smpte2084 and arib_std_b67 carry IsHdr, so those two are
 * the only members marked as HDR.
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum ColorTransfers
    {
        /// <summary>
        /// Its alias is the same text as the name of member 3, reserved. Zero is also the enum's
        /// default value.
        /// </summary>
        [Aliases("reserved")]
        [Description("reserved")]
        reserved0 = 0,

        [Description("also ITU-R BT1361")]
        bt709 = 1,

        [Aliases("unknown")]
        [Description("unspecified")]
        unspecified = 2,

        [Description("reserved")]
        reserved = 3,

        [Aliases("bt470m")]
        [Description("also ITU-R BT470M / ITU-R BT1700 625 PAL & SECAM")]
        gamma22 = 4,

        [Aliases("bt470bg")]
        [Description("also ITU-R BT470BG")]
        gamma28 = 5,

        [Description("also ITU-R BT601-6 525 or 625 / ITU-R BT1358 525 or 625 / ITU-R BT1700 NTSC")]
        smpte170m = 6,

        [Description("smpte240m")]
        smpte240m = 7,

        [Description("Linear transfer characteristics")]
        linear = 8,

        /// <summary>
        /// log100 and log316 name the ranges in the Descriptions: 100:1, and 100 × √10 ≈ 316.2 : 1.
        /// </summary>
        [Aliases("log100")]
        [Description("Logarithmic transfer characteristic (100:1 range)")]
        log = 9,

        [Aliases("log316")]
        [Description("Logarithmic transfer characteristic (100 * Sqrt(10) : 1 range)")]
        log_sqrt = 10,

        /// <summary>
        /// The hyphenated alias holds the dashed spelling, which the underscored member name can't
        /// contain.
        /// </summary>
        [Aliases("iec61966-2-4")]
        [Description("IEC 61966-2-4")]
        iec61966_2_4 = 11,

        [Aliases("bt1361e")]
        [Description("ITU-R BT1361 Extended Colour Gamut")]
        bt1361_ecg = 12,

        [Aliases("iec61966-2-1")]
        [Description("IEC 61966-2-1 (sRGB or sYCC)")]
        iec61966_2_1 = 13,

        /// <summary>
        /// Plain bt2020 is listed as an alias of this 10-bit member. The 12-bit member has only
        /// bt2020-12.
        /// </summary>
        [Aliases(new[] { "bt2020-10", "bt2020" })]
        [Description("ITU-R BT2020 for 10-bit system")]
        bt2020_10 = 14,

        [Aliases("bt2020-12")]
        [Description("ITU-R BT2020 for 12-bit system")]
        bt2020_12 = 15,

        [Aliases("smpte2084")]
        [IsHdr]
        [Description("SMPTE ST 2084 for 10-, 12-, 14- and 16-bit systems")]
        smpte2084 = 16,

        [Aliases("smptest428_1")]
        [Description("smpte428")]
        smpte428 = 17,

        [Description("ARIB STD-B67, known as 'Hybrid log-gamma'")]
        [Aliases("arib-std-b67")]
        [IsHdr]
        arib_std_b67 = 18
    }
}
