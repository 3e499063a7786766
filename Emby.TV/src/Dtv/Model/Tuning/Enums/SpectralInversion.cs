/*
 * Spectral inversion settings with implicit values Auto 0, Off 1 and On 2, unlike Inversion, where
 * on is 1 and off is 2.
 */
using System.ComponentModel;

using Emby.TV.Dtv.Model.Tuning.TypeConverters;

namespace Emby.TV.Dtv.Model.Tuning.Enums;

// SpectralInversion
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum SpectralInversion
{
    [Description("Auto")]
    SPINV_AUTO,

    [Description("Off")]
    SPINV_OFF,

    [Description("On")]
    SPINV_ON,
}
