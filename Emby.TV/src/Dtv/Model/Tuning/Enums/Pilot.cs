using System.ComponentModel;
using System.Xml.Serialization;
using MediaBrowser.Model.Attributes;
using Emby.TV.Dtv.Model.Tuning.TypeConverters;

namespace Emby.TV.Dtv.Model.Tuning.Enums;

// DVB-S2:
// Selects whether pilots are on or off.

// Pilot symbols allow for carrier tracking at low signal power levels
// and support carrier frequency offset estimation.
// DVB-S2 defines “Pilots-on” and “Pilots-off” modes.

// Pilot
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum Pilot
{
    /// <summary>
    /// Auto is zero, so an unset Pilot means Auto. XML names and aliases are lowercase.
    /// </summary>
    [XmlEnum("auto")]
    [Description("Auto")]
    [Aliases("auto")]
    PILOT_AUTO = 0,

    [XmlEnum("on")]
    [Description("On")]
    [Aliases("on")]
    PILOT_ON = 1,

    [XmlEnum("off")]
    [Description("Off")]
    [Aliases("off")]
    PILOT_OFF = 2,
}
