/*
 * Lists the three AV1 profiles, each with its Ordinal, the textual aliases it may be known by, the
 * bit depths it permits, a Details text on chroma subsampling and a short Description label.
 */
using Emby.Media.Model.Attributes;
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum Av1Profiles
    {
        /// <summary>
        /// BitDepth is stacked here, which compiles only because that attribute permits multiple
        /// uses. Main and High carry the same 8 and 10 bit set and differ only in the chroma list
        /// inside Details.
        /// </summary>
        [Aliases("0")]
        [Ordinal(0)]
        [BitDepth(8)]
        [BitDepth(10)]
        [Details("Color depths: 8, 10 bit, chroma subsampling: 4:0:0, 4:2:0")]
        [Description("Main")]
        Av1ProfileMain,

        [Aliases("1")]
        [Ordinal(1)]
        [BitDepth(8)]
        [BitDepth(10)]
        [Details("Color depth: 8, 10 bit, chroma subsampling: 4:0:0, 4:2:0, 4:4:4")]
        [Description("High")]
        Av1ProfileHigh,

        /// <summary>
        /// Professional is the only profile with a non-numeric alias, "Pro", and the only one
        /// allowing 12 bit. Each numeric alias equals the member's Ordinal.
        /// </summary>
        [Aliases("Pro", "2")]
        [Ordinal(2)]
        [BitDepth(8)]
        [BitDepth(10)]
        [BitDepth(12)]
        [Details("Color depth: 8, 10, 12 bit, chroma subsampling: 4:0:0, 4:2:0, 4:2:2, 4:4:4")]
        [Description("Professional")]
        Av1ProfilePro,
    }
}
