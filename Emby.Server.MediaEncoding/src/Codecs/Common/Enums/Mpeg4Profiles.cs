using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Server.MediaEncoding.Codecs.Common.Enums;

/// <summary>
/// Ordinal gives a rank rather than a unique id: several profiles share 0, so ties must be expected
/// when ordering or comparing by it. Member order here is alphabetical and does not follow the
/// ranking, so nothing should rely on declaration order or on the underlying enum values. Aliases
/// list the spellings accepted for each profile, with the full description text repeated as one of
/// them; Mpeg4ProfileCoreScalable also accepts "Code Scalable Profile". Mpeg4ProfileSimpleFba is
/// described and aliased as "Simple Studio", so its text and its member name do not agree.
/// </summary>
public enum Mpeg4Profiles
{
    /// <summary>
    /// Advanced Coding Profile.
    /// </summary>
    [Description("Advanced Coding Profile")]
    [Ordinal(40)]
    [Aliases("Advanced Coding Profile", "Advanced Coding")]
    Mpeg4ProfileAdvancedCoding,

    /// <summary>
    /// Advanced Core Profile.
    /// </summary>
    [Description("Advanced Core Profile")]
    [Ordinal(35)]
    [Aliases("Advanced Core Profile", "Advanced Core")]
    Mpeg4ProfileAdvancedCore,

    /// <summary>
    /// Advanced Real Time Simple Profile.
    /// </summary>
    [Description("Advanced Real Time Simple Profile")]
    [Ordinal(0)]
    [Aliases("Advanced Real Time Simple Profile", "Advanced Real Time Simple", "Advanced Real Time")]
    Mpeg4ProfileAdvancedRealtime,

    /// <summary>
    /// Advanced Scalable Texture Profile.
    /// </summary>
    [Description("Advanced Scalable Texture Profile")]
    [Ordinal(0)]
    [Aliases("Advanced Scalable Texture Profile", "Advanced Scalable Texture", "Advanced Scalable")]
    Mpeg4ProfileAdvancedScalable,

    /// <summary>
    /// Advanced Simple Profile.
    /// </summary>
    [Description("Advanced Simple Profile")]
    [Ordinal(15)]
    [Aliases("Advanced Simple Profile", "Advanced Simple")]
    Mpeg4ProfileAdvancedSimple,

    /// <summary>
    /// Basic Animated Texture Profile.
    /// </summary>
    [Description("Basic Animated Texture Profile")]
    [Ordinal(0)]
    [Aliases("Basic Animated Texture Profile", "Basic Animated Texture", "Basic Animated")]
    Mpeg4ProfileBasicAnimated,

    /// <summary>
    /// Core Profile.
    /// </summary>
    [Description("Core Profile")]
    [Ordinal(30)]
    [Aliases("Core Profile", "Core")]
    Mpeg4ProfileCore,

    /// <summary>
    /// Core Scalable Profile.
    /// </summary>
    [Description("Core Scalable Profile")]
    [Ordinal(0)]
    [Aliases("Code Scalable Profile", "Core Scalable Profile", "Core Scalable")]
    Mpeg4ProfileCoreScalable,

    /// <summary>
    /// Hybrid Profile.
    /// </summary>
    [Description("Hybrid Profile")]
    [Ordinal(0)]
    [Aliases("Hybrid Profile", "Hybrid")]
    Mpeg4ProfileHybrid,

    /// <summary>
    /// Main Profile.
    /// </summary>
    [Description("Main Profile")]
    [Ordinal(20)]
    [Aliases("Main Profile", "Main")]
    Mpeg4ProfileMain,

    /// <summary>
    /// N-bit Profile.
    /// </summary>
    [Description("N-bit Profile")]
    [Ordinal(0)]
    [Aliases("N-bit Profile", "N-bit", "nbit")]
    Mpeg4ProfileNbit,

    /// <summary>
    /// Scalable Texture Profile.
    /// </summary>
    [Description("Scalable Texture Profile")]
    [Ordinal(0)]
    [Aliases("Scalable Texture Profile", "Scalable Texture")]
    Mpeg4ProfileScalableTexture,

    /// <summary>
    /// Simple Profile.
    /// </summary>
    [Description("Simple Profile")]
    [Ordinal(10)]
    [Aliases("Simple Profile", "simple")]
    Mpeg4ProfileSimple,

    /// <summary>
    /// Simple Face Animation Profile.
    /// </summary>
    [Description("Simple Face Animation Profile")]
    [Ordinal(11)]
    [Aliases("Simple Face Animation Profile", "Simple Face Animation", "Simple Face")]
    Mpeg4ProfileSimpleFace,

    /// <summary>
    /// Simple Studio Profile.
    /// </summary>
    [Description("Simple Studio Profile")]
    [Ordinal(0)]
    [Aliases("Simple Studio Profile", "Simple Studio")]
    Mpeg4ProfileSimpleFba,

    /// <summary>
    /// Simple Scalable Profile.
    /// </summary>
    [Description("Simple Scalable Profile")]
    [Ordinal(0)]
    [Aliases("Simple Scalable Profile", "Simple Scalable")]
    Mpeg4ProfileSimpleScalable,
}
