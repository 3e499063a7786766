/*
 * Names H.265/HEVC profiles, each with an Ordinal, a Description, a Details text and Aliases. The
 * Aliases list lowercase spellings, for example both "main10" and "main 10" for Main 10. Main and
 * Main 10 take Ordinals 10 and 20, while the two entries whose Details mark them as Intel QSV
 * specific take 90 and 95.
 */
using Emby.Server.MediaEncoding.Codecs.Common.Attributes;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using MediaBrowser.Model.Attributes;
using System.ComponentModel;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums
{
    /// <summary>
    /// Video profile for H.265/HEVC
    /// </summary>
    public enum HevcProfiles
    {
        [Ordinal(10)]
        [Description("Main Profile")]
        [Details("The Main profile allows for a bit depth of 8-bits per sample with 4:2:0 chroma sampling," +
            " which is the most common type of video used with consumer devices.")]
        [Aliases("main")]
        HevcProfileMain = 0,

        [Ordinal(20)]
        [Description("Main 10 Profile")]
        [Details("The Main 10 profile allows for a bit depth of 8-bits to 10-bits per sample with 4:2:0 chroma sampling. allows for" +
            " improved video quality since it can support video with a higher bit depth than what is supported by the" +
            " Main profile.[140] Additionally, in the Main 10 profile 8-bit video can be coded with a higher bit depth" +
            " of 10-bits, which allows improved coding efficiency compared to the Main profile.")]
        [Aliases("main10", "main 10")]
        HevcProfileMain10 = 1,

        /// <summary>
        /// Main Still Picture has three aliases: the short form with and without a space, and the
        /// full name.
        /// </summary>
        [Ordinal(90)]
        [Description("Main Still Picture")]
        [Details("Intel QSV Specific")]
        [Aliases("main sp", "mainsp", "main still picture")]
        HevcProfileMainSP = 2,

        [Ordinal(95)]
        [Description("Main REXT")]
        [Details("Intel QSV Specific")]
        [Aliases("rext")]
        HevcProfileMainRext = 3
    }
}
