/*
 * Lists the four VP9 profiles with a description, aliases, ordinals 10 to 40, and a details text
 * on chroma subsampling and color depth.
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

/// <summary>
/// https://www.webmproject.org/vp9/mp4/
/// </summary>
public enum Vp9Profiles
{
    [Description("Profile 0")]
    [Aliases(["Profile 0", "0"])]
    [Ordinal(10)]
    [Details("Color depth: 8 bit/sample, chroma subsampling: 4:2:0")]
    [BitDepth(8)]
    Vp9Profile0 = 0,

    [Description("Profile 1")]
    [Aliases(["Profile 1", "1"])]
    [Ordinal(20)]
    [Details("Color depth: 8 bit, chroma subsampling: 4:2:0, 4:2:2, 4:4:4")]
    [BitDepth(8)]
    Vp9Profile1 = 1,

    /// <summary>
    /// BitDepth is applied twice here, 10 and 12, so a profile can declare more than one supported
    /// depth; Profiles 0 and 1 declare only 8.
    /// </summary>
    [Description("Profile 2")]
    [Aliases(["Profile 2", "2"])]
    [Ordinal(30)]
    [Details("Color depth: 10–12 bit, chroma subsampling: 4:2:0")]
    [BitDepth(10)]
    [BitDepth(12)]
    Vp9Profile2 = 2,

    [Description("Profile 3")]
    [Aliases(["Profile 3", "3"])]
    [Ordinal(40)]
    [Details("Color depth: 10–12 bit, chroma subsampling: 4:2:0, 4:2:2, 4:4:4")]
    [BitDepth(10)]
    [BitDepth(12)]
    Vp9Profile3 = 3
}
