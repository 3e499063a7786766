/*
 * Lists DTS profiles from core DTS to DTS Express, each with a Description, Aliases, an Ordinal
 * and a Details sentence. Ordinal is always ten times the enum value plus ten: value 0 gets 10 and
 * value 7 gets 80. That leaves nine free numbers between any two members.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum DtsProfiles
    {
        /// <summary>
        /// Value 0, so default(DtsProfiles) is core DTS.
        /// </summary>
        [Aliases("dts")]
        [Description("DTS")]
        [Ordinal(10)]
        [Details("Core DTS — up to 5.1 channels at up to 1509.75 kbps.")]
        DtsProfileDts = 0,

        [Aliases("dts-es")]
        [Description("DTS-ES")]
        [Ordinal(20)]
        [Details("DTS Extended Surround — adds a discrete or matrix rear centre channel.")]
        DtsProfileDtsEs = 1,

        [Aliases("dts_96_24")]
        [Description("DTS 96/24")]
        [Ordinal(30)]
        [Details("Core DTS extended to 96 kHz sample rate and 24-bit depth.")]
        DtsProfileDts9624 = 2,

        /// <summary>
        /// From here on, each member has two aliases: its Description text and a lower-case
        /// hyphenated form. The three members above have only one lower-case alias.
        /// </summary>
        [Aliases(new[] { "DTS-HD HRA", "dts-hd-hra" })]
        [Description("DTS-HD HRA")]
        [Ordinal(40)]
        [Details("High Resolution Audio — lossless extension up to 6 Mbit/s.")]
        DtsProfileDtsHdHra = 3,

        [Aliases(new[] { "DTS-HD MA", "dts-hd-ma" })]
        [Description("DTS-HD MA")]
        [Ordinal(50)]
        [Details("Master Audio — lossless encoding, used on Blu-ray discs.")]
        DtsProfileDtsHdMa = 4,

        [Aliases(new[] { "DTS-HD MA + DTS:X", "dts-hd-ma-x" })]
        [Description("DTS-HD MA + DTS:X")]
        [Ordinal(60)]
        [Details("DTS-HD Master Audio with DTS:X object-based audio extension.")]
        DtsProfileDtsHdMaX = 5,

        [Aliases(new[] { "DTS-HD MA + DTS:X IMAX", "dts-hd-ma-x-imax" })]
        [Description("DTS-HD MA + DTS:X IMAX")]
        [Ordinal(70)]
        [Details("DTS-HD Master Audio with DTS:X IMAX object-based audio extension.")]
        DtsProfileDtsHdMaXImax = 6,

        [Aliases(new[] { "DTS Express", "dts-express" })]
        [Description("DTS Express")]
        [Ordinal(80)]
        [Details("Low-bitrate DTS variant for streaming applications.")]
        DtsProfileDtsExpress = 7
    }
}
