/*
 * Lists MPEG-4 Visual profiles, tagging each with a display description, alternative name strings,
 * an ordinal and, for every member but Simple Scalable, an 8-bit depth. The numeric values run
 * from 0 to 15 in roughly alphabetical order, so they carry no ranking. The Ordinal values do rank
 * the profiles, from Simple at 10 up to Advanced Coding at 40, while the less common profiles all
 * share 0 and tie.
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

/// <summary>
/// The Aliases lists mostly open with the Description text and then give shorter forms, so both the
/// full spelling of a name and its trimmed spellings are listed.
/// </summary>
public enum Mpeg4Profiles
{
    /// <summary>
    /// At 40, this is the highest of the ordered profiles, above Advanced Core at 35.
    /// </summary>
    [Description("Advanced Coding Profile")]
    [Aliases("Advanced Coding Profile", "Advanced Coding")]
    [Ordinal(40)]
    [BitDepth(8)]
    Mpeg4ProfileAdvancedCoding = 0,

    [Description("Advanced Core Profile")]
    [Aliases("Advanced Core Profile", "Advanced Core")]
    [Ordinal(35)]
    [BitDepth(8)]
    Mpeg4ProfileAdvancedCore = 1,

    /// <summary>
    /// Its three aliases each drop one more word, so truncated names such as Advanced Real Time are
    /// still listed.
    /// </summary>
    [Description("Advanced Real Time Simple Profile")]
    [Aliases("Advanced Real Time Simple Profile", "Advanced Real Time Simple", "Advanced Real Time")]
    [Ordinal(0)]
    [BitDepth(8)]
    Mpeg4ProfileAdvancedRealtime = 2,

    [Description("Advanced Scalable Texture Profile")]
    [Aliases("Advanced Scalable Texture Profile", "Advanced Scalable Texture", "Advanced Scalable")]
    [Ordinal(0)]
    [BitDepth(8)]
    Mpeg4ProfileAdvancedScalable = 3,

    /// <summary>
    /// Ordinal 15 places it between Simple Face Animation at 11 and Main at 20.
    /// </summary>
    [Description("Advanced Simple Profile")]
    [Aliases("Advanced Simple Profile", "Advanced Simple")]
    [Ordinal(15)]
    [BitDepth(8)]
    Mpeg4ProfileAdvancedSimple = 4,

    [Description("Basic Animated Texture Profile")]
    [Aliases("Basic Animated Texture Profile", "Basic Animated Texture", "Basic Animated")]
    [Ordinal(0)]
    [BitDepth(8)]
    Mpeg4ProfileBasicAnimated = 5,

    [Description("Core Profile")]
    [Aliases("Core Profile", "Core")]
    [Ordinal(30)]
    [BitDepth(8)]
    Mpeg4ProfileCore = 6,

    [Description("Core Scalable Profile")]
    [Aliases("Code Scalable Profile", "Core Scalable Profile", "Core Scalable")]
    [Ordinal(0)]
    [BitDepth(8)]
    Mpeg4ProfileCoreScalable = 7,

    [Description("Hybrid Profile")]
    [Aliases("Hybrid Profile", "Hybrid")]
    [Ordinal(0)]
    [BitDepth(8)]
    Mpeg4ProfileHybrid = 8,

    [Description("Main Profile")]
    [Aliases("Main Profile", "Main")]
    [Ordinal(20)]
    [BitDepth(8)]
    Mpeg4ProfileMain = 9,

    /// <summary>
    /// The lowercase nbit alias covers the spelling without a hyphen.
    /// </summary>
    [Description("N-bit Profile")]
    [Aliases("N-bit Profile", "N-bit", "nbit")]
    [Ordinal(0)]
    [BitDepth(8)]
    Mpeg4ProfileNbit = 10,

    [Description("Scalable Texture Profile")]
    [Aliases("Scalable Texture Profile", "Scalable Texture")]
    [Ordinal(0)]
    [BitDepth(8)]
    Mpeg4ProfileScalableTexture = 11,

    /// <summary>
    /// Ordinal 10 is the lowest non-zero rank among these profiles.
    /// </summary>
    [Description("Simple Profile")]
    [Aliases("Simple Profile", "simple")]
    [Ordinal(10)]
    [BitDepth(8)]
    Mpeg4ProfileSimple = 12,

    [Description("Simple Face Animation Profile")]
    [Aliases("Simple Face Animation Profile", "Simple Face Animation", "Simple Face")]
    [Ordinal(11)]
    [BitDepth(8)]
    Mpeg4ProfileSimpleFace = 13,

    [Description("Simple Studio Profile")]
    [Aliases("Simple Studio Profile", "Simple Studio")]
    [Ordinal(0)]
    [BitDepth(8)]
    Mpeg4ProfileSimpleFba = 14,

    [Description("Simple Scalable Profile")]
    [Aliases("Simple Scalable Profile", "Simple Scalable")]
    [Ordinal(0)]
    Mpeg4ProfileSimpleScalable = 15
}
