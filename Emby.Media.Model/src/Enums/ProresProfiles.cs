/*
 * Lists ProRes profiles in order from Proxy to XQ. The numeric value, the Ordinal (10 to 60 in
 * steps of 10) and the Details text all follow the same order. Each lowercase Value string matches
 * the profile's single alias.
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

/// <summary>
/// Apple ProRes codec family profiles
/// Bit depth specified is max supported
/// </summary>
public enum ProresProfiles
{
    [Description("Proxy")]
    [Aliases("proxy")]
    [Value("proxy")]
    [Ordinal(10)]
    [Details("Lowest data rate ProRes variant, intended for offline use.")]
    ProresProfileProxy = 0,

    [Description("LT")]
    [Aliases("lt")]
    [Value("lt")]
    [Ordinal(20)]
    [Details("Light — smaller file size than Standard, suitable for light editing.")]
    ProresProfileLt = 1,

    [Description("Standard")]
    [Aliases("standard")]
    [Value("standard")]
    [Ordinal(30)]
    [Details("Standard Quality — the default ProRes profile for post-production.")]
    ProresProfileStandard = 2,

    [Description("HQ")]
    [Aliases("hq")]
    [Value("hq")]
    [Ordinal(40)]
    [Details("High Quality — higher data rate, nearly lossless for most content.")]
    ProresProfileHq = 3,

    /// <summary>
    /// Only 4444 and XQ carry a BitDepth, which is 12 for both. The other four profiles have no
    /// depth set here.
    /// </summary>
    [Description("4444")]
    [Aliases("4444")]
    [Value("4444")]
    [Ordinal(50)]
    [BitDepth(12)]
    [Details("Supports 4:4:4:4 including alpha channel at up to 12-bit depth.")]
    ProresProfile4444 = 4,

    [Description("XQ")]
    [Aliases("xq")]
    [Value("xq")]
    [Ordinal(60)]
    [BitDepth(12)]
    [Details("Extreme Quality — highest data rate standard ProRes variant.")]
    ProresProfileXq = 5,
}
