/*
 * Two EVC profiles. Each puts the same lower-case text in both Aliases and Value, with Ordinals 10
 * and 20 and BitDepth 8 for Baseline and 10 for Main.
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum EvcProfiles
    {
        [Aliases("baseline")]
        [Value("baseline")]
        [Description("Baseline")]
        [Ordinal(10)]
        [BitDepth(8)]
        [Details("EVC Baseline profile — a clean-room subset with no HEVC-derived tools.")]
        EvcProfileBaseline = 0,

        [Aliases("main")]
        [Value("main")]
        [Description("Main")]
        [Ordinal(20)]
        [BitDepth(10)]
        [Details("EVC Main profile — includes the full tool set.")]
        EvcProfileMain = 1
    }
}
