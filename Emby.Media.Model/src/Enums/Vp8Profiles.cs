/*
 * Lists the four VP8 profiles, numbered 0 to 3, each tagged with a display description, matching
 * aliases, an ordinal and an 8-bit depth; only Profile 0 carries a details text.
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

/// <summary>
/// https://tools.ietf.org/html/rfc6386
/// https://trac.ffmpeg.org/wiki/Encode/VP8
/// </summary>
public enum Vp8Profiles
{
    [Description("Profile 0")]
    [Aliases(["Profile 0", "0"])]
    [Ordinal(10)]
    [BitDepth(8)]
    [Details(
        "For non-zero values the encoder increasingly optimizes for reduced complexity playback on low powered devices at the expense of encode quality. For example using 1 tells the encoder only to use only bi-linear sub pixel filtering and a simplified loop filter. In general most users will want to set a value of 0 or ignore this parameter unless they are encoding high resolution content and require playback on very low power devices.")]
    Vp8Profile0 = 0,

    /// <summary>
    /// Ordinal values fall from 10 to 7 as the enum value rises from 0 to 3, so sorting by Ordinal
    /// and sorting by value give opposite orders.
    /// </summary>
    [Description("Profile 1")]
    [Aliases(["Profile 1", "1"])]
    [Ordinal(9)]
    [BitDepth(8)]
    Vp8Profile1 = 1,

    [Description("Profile 2")]
    [Aliases(["Profile 2", "2"])]
    [Ordinal(8)]
    [BitDepth(8)]
    Vp8Profile2 = 2,

    [Description("Profile 3")]
    [Aliases(["Profile 3", "3"])]
    [Ordinal(7)]
    [BitDepth(8)]
    Vp8Profile3 = 3
}
