/*
 * DVB-S2 scrambling modes with implicit values 0 to 2. They carry only Description text, with no
 * XmlEnum or Aliases.
 */
using System.ComponentModel;

using Emby.TV.Dtv.Model.Tuning.TypeConverters;

namespace Emby.TV.Dtv.Model.Tuning.Enums;

// DVB-S2 Physical Layer Scrambling (PLS)
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum PLSMode
{
    [Description("Root")]
    PLS_ROOT,

    [Description("Gold")]
    PLS_GOLD,

    [Description("Combo")]
    PLS_COMBO,
}
