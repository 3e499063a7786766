/*
 * Holds a single E-AC-3 profile. Because it has value 0, it is also the enum's default, so an
 * unset field reads as Atmos.
 */
using System.ComponentModel;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Model.Enums
{
    public enum Eac3Profiles
    {
        [Aliases(new[] { "Dolby Digital Plus + Dolby Atmos", "ddp_atmos" })]
        [Description("Dolby Digital Plus + Dolby Atmos")]
        [Ordinal(10)]
        [Details("E-AC-3 carrying Dolby Atmos object-based audio metadata.")]
        Eac3ProfileDdpAtmos = 0
    }
}
