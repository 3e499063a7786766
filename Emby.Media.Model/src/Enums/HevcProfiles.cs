/*
 * Lists HEVC profiles, each with a display label, accepted spellings, a canonical Value string, a
 * sort key, the bit depths it allows and, for most members, a longer explanation in Details.
 * Declaration order differs from Ordinal order. Sorted by Ordinal, the list runs Main (10), Main
 * 10 (20), REXT (95), Multiview Main (110), SCC (120), Main Still Picture (900), while the
 * implicit numeric values follow declaration order.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum HevcProfiles
    {
        [Description("Main Profile")]
        [Aliases("main")]
        [Value("main")]
        [Ordinal(10)]
        [Attributes.BitDepth(8)]
        [Details("The Main profile allows for a bit depth of 8-bits per sample with 4:2:0 chroma sampling, which is the most common type of video used with consumer devices.")]
        HevcProfileMain,

        /// <summary>
        /// BitDepth is applied once for each permitted depth, so Main 10 accepts both 8 and 10.
        /// </summary>
        [Description("Main 10 Profile")]
        [Aliases("main10", "main 10")]
        [Value("main10")]
        [Ordinal(20)]
        [Attributes.BitDepth(8)]
        [Attributes.BitDepth(10)]
        [Details("The Main 10 profile allows for a bit depth of 8-bits to 10-bits per sample with 4:2:0 chroma sampling. allows for improved video quality since it can support video with a higher bit depth than what is supported by the Main profile.[140] Additionally, in the Main 10 profile 8-bit video can be coded with a higher bit depth of 10-bits, which allows improved coding efficiency compared to the Main profile.")]
        HevcProfileMain10,

        /// <summary>
        /// Main Still Picture carries no BitDepth or Details attributes. Its Ordinal of 900 sorts
        /// it after every other profile, although it is declared third.
        /// </summary>
        [Description("Main Still Picture")]
        [Aliases("main sp", "mainsp", "main still picture")]
        [Value("mainsp")]
        [Ordinal(900)]
        HevcProfileMainSP,

        /// <summary>
        /// The alias main12 maps to this grouped range-extension member.
        /// </summary>
        [Description("Range Extension (REXT)")]
        [Aliases("rext","main12")]
        [Value("rext")]
        [Ordinal(95)]
        [Attributes.BitDepth(8)]
        [Attributes.BitDepth(10)]
        [Attributes.BitDepth(12)]
        [Attributes.BitDepth(14)]
        [Details("Version 2 of HEVC adds 21 range extensions profiles, which are grouped together as REXT for now.")]
        HevcProfileMainRext,

        [Description("Multiview Main")]
        [Aliases("Multiview Main", "multiview_main")]
        [Value("multiview_main")]
        [Ordinal(110)]
        [Attributes.BitDepth(8)]
        [Details("Supports encoding of multiple views for stereoscopic and multi-view video.")]
        HevcProfileMultiviewMain,

        [Description("Screen Content Coding (SCC)")]
        [Aliases("scc")]
        [Value("scc")]
        [Ordinal(120)]
        [Attributes.BitDepth(8)]
        [Attributes.BitDepth(10)]
        [Details("Extension profile optimized for screen content such as text, graphics, and animation.")]
        HevcProfileScc
    }
}
