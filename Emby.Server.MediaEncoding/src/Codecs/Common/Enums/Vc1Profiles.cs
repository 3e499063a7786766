using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums;

/// <summary>
/// The level tables are a bit vague.
/// But a basic blueprint can be formed as per:
/// https://ffmpeg.org/ffmpeg-codecs.html#VC-1-Decoder.
/// </summary>
public enum Vc1Profiles
{
    /// <summary>
    /// Simple Profile.
    /// </summary>
    [Description("Simple Profile")]
    [Ordinal(10)]
    [Aliases("Simple Profile", "simple")]
    Vc1ProfileSimple,

    /// <summary>
    /// Main Profile.
    /// </summary>
    [Description("Main Profile")]
    [Ordinal(20)]
    [Aliases("Main Profile", "main")]
    Vc1ProfileMain,

    /// <summary>
    /// Advanced Profile.
    /// </summary>
    [Description("Advanced Profile")]
    [Ordinal(30)]
    [Aliases("Advanced Profile", "advanced")]
    Vc1ProfileAdvanced,

    /// <summary>
    /// Complex Profile.
    /// </summary>
    [Description("Complex Profile")]
    [Ordinal(40)]
    [Aliases("Complex Profile", "complex")]
    Vc1ProfileComplex
}
