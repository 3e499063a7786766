/*
 * Defines inversion settings with explicit values: auto 0, on 1 and off 2. Each has XmlEnum,
 * Description and Aliases text.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using MediaBrowser.Model.Attributes;
using Emby.TV.Dtv.Model.Tuning.TypeConverters;

namespace Emby.TV.Dtv.Model.Tuning.Enums;

// Inversion
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum Inversion
{
    [XmlEnum("auto")]
    [Description("Auto")]
    [Aliases("auto")]
    Auto = 0,

    [XmlEnum("on")]
    [Description("On")]
    [Aliases("on")]
    On = 1,

    [XmlEnum("off")]
    [Description("Off")]
    [Aliases("off")]
    Off = 2,
}
