/*
 * Lists the two H.266/VVC profiles, Main 10 and Main 10 4:4:4. Each has a description, a lowercase
 * value token, aliases holding both the description and the token, an ordinal, and supported bit
 * depths of 8 and 10.
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

/// <summary>
/// https://www.itu.int/rec/T-REC-H.266/en
/// </summary>
public enum VvcProfiles
{
    [Description("Main 10")]
    [Aliases(["Main 10", "main10"])]
    [Value("main10")]
    [Ordinal(10)]
    [BitDepth(8)]
    [BitDepth(10)]
    [Details(
        "Primary H.266/VVC profile. \"Main 10\" denotes the maximum bit depth (10); 8-bit content is also supported within this profile.")]
    VvcProfileMain10 = 0,

    [Description("Main 10 4:4:4")]
    [Aliases(["Main 10 4:4:4", "main10_444"])]
    [Value("main10_444")]
    [Ordinal(20)]
    [BitDepth(8)]
    [BitDepth(10)]
    [Details(
        "H.266/VVC profile with 4:4:4 chroma subsampling. \"Main 10\" denotes the maximum bit depth; 8-bit content is also supported.")]
    VvcProfileMain10_444 = 1
}
