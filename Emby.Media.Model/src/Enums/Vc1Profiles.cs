/*
 * Lists VC-1 profiles, each with a description and aliases for the full name and a lowercase
 * single word. The Ordinal rises by 10 from Simple to Complex, and every profile has an 8-bit
 * depth.
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

public enum Vc1Profiles
{
    [Description("Simple Profile")]
    [Aliases("Simple Profile", "simple")]
    [Ordinal(10)]
    [BitDepth(8)]
    Vc1ProfileSimple = 0,

    [Description("Main Profile")]
    [Aliases("Main Profile", "main")]
    [Ordinal(20)]
    [BitDepth(8)]
    Vc1ProfileMain = 1,

    [Description("Advanced Profile")]
    [Aliases("Advanced Profile", "advanced")]
    [Ordinal(30)]
    [BitDepth(8)]
    Vc1ProfileAdvanced = 2,

    [Description("Complex Profile")]
    [Aliases("Complex Profile", "complex")]
    [Ordinal(40)]
    [BitDepth(8)]
    Vc1ProfileComplex = 3,
}
