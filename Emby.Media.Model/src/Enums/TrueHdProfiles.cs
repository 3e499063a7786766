/*
 * Holds a single TrueHD variant, Atmos, with a display name, aliases including the token
 * truehd_atmos, an ordinal of 10, and explanatory details.
 */
using System.ComponentModel;
using Emby.Media.Model.Attributes;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums;

/// <summary>
/// Dolby TrueHD audio codec profile variants
/// </summary>
public enum TrueHdProfiles
{
    [Description("Dolby TrueHD + Dolby Atmos")]
    [Aliases("Dolby TrueHD + Dolby Atmos", "truehd_atmos")]
    [Ordinal(10)]
    [Details("TrueHD lossless audio carrying Dolby Atmos object-based audio metadata.")]
    TrueHdProfileAtmos = 0,
}
