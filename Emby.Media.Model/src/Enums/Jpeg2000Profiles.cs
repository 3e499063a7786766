/*
 * Lists JPEG 2000 codestream profiles, each with a display label, aliases and a sort key that
 * rises in steps of 10 in declaration order. Unlike the HEVC and MPEG-2 enums, no Value attribute
 * is given, so there is no canonical string apart from the aliases.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum Jpeg2000Profiles
    {
        [Description("JPEG 2000 codestream restriction 0")]
        [Aliases("restriction_0")]
        [Ordinal(10)]
        Jpeg2000ProfileCstreamRestriction0,
        [Description("JPEG 2000 codestream restriction 1")]
        [Aliases("restriction_1")]
        [Ordinal(20)]
        Jpeg2000ProfileCstreamRestriction1,
        [Description("JPEG 2000 no codestream restrictions")]
        [Aliases("no_restriction")]
        [Ordinal(30)]
        Jpeg2000ProfileCstreamNoRestriction,
        /// <summary>
        /// The short aliases 2K and 4K are accepted for the two cinema profiles.
        /// </summary>
        [Description("JPEG 2000 digital cinema 2K")]
        [Aliases("dcinema_2k", "2K")]
        [Ordinal(40)]
        [Details("Digital Cinema Initiative (DCI) 2K profile.")]
        Jpeg2000ProfileDcinema2K,
        [Description("JPEG 2000 digital cinema 4K")]
        [Aliases("dcinema_4k", "4K")]
        [Ordinal(50)]
        [Details("Digital Cinema Initiative (DCI) 4K profile.")]
        Jpeg2000ProfileDcinema4K,
    }
}
