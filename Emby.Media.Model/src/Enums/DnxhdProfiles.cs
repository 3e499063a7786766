/*
 * Lists DNxHD and DNxHR profiles with a display Description and Aliases in two forms: upper-case
 * display text and lower-case underscored text. Ordinal rises by 10 with each enum value, from 10
 * to 60. BitDepth appears only on HQX and 444, both at 12, and the other four members carry none.
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum DnxhdProfiles
    {
        /// <summary>
        /// Value 0 with Ordinal 10, so an unset field reads as plain DNxHD.
        /// </summary>
        [Aliases("dnxhd")]
        [Description("DNxHD")]
        [Ordinal(10)]
        DnxhdProfileDnxhd = 0,

        [Aliases(new[] { "DNXHR LB", "dnxhr_lb" })]
        [Description("DNxHR LB")]
        [Ordinal(20)]
        [Details("Low Bandwidth — approx. 1/4 of DNxHR SQ data rate, suitable for offline editing.")]
        DnxhdProfileDnxhrLb = 1,

        [Aliases(new[] { "DNXHR SQ", "dnxhr_sq" })]
        [Description("DNxHR SQ")]
        [Ordinal(30)]
        [Details("Standard Quality — intended as a mezzanine/finishing codec.")]
        DnxhdProfileDnxhrSq = 2,

        [Aliases(new[] { "DNXHR HQ", "dnxhr_hq" })]
        [Description("DNxHR HQ")]
        [Ordinal(40)]
        [Details("High Quality — higher data rate variant of DNxHR SQ.")]
        DnxhdProfileDnxhrHq = 3,

        [Aliases(new[] { "DNXHR HQX", "dnxhr_hqx" })]
        [Description("DNxHR HQX")]
        [Ordinal(50)]
        [BitDepth(12)]
        [Details("High Quality Extended — 12-bit variant, 4:2:2 chroma subsampling.")]
        DnxhdProfileDnxhrHqx = 4,

        [Aliases(new[] { "DNXHR 444", "dnxhr_444" })]
        [Description("DNxHR 444")]
        [Ordinal(60)]
        [BitDepth(12)]
        [Details("12-bit, 4:4:4 chroma subsampling.")]
        DnxhdProfileDnxhr444 = 5
    }
}
