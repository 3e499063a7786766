/*
 * Names the bandwidth choices for tuning, each with an XML name, display text and alias.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using MediaBrowser.Model.Attributes;
using Emby.TV.Dtv.Model.Tuning.TypeConverters;

namespace Emby.TV.Dtv.Model.Tuning.Enums;

// DVB-T channel bandwidth
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum BandWidth
{
    [XmlEnum("auto")]
    [Description("Auto")]
    [Aliases("auto")]
    BW_AUTO = 0,

    /// <summary>
    /// Numeric values equal the width in megahertz, 6, 7 and 8, with 0 for auto.
    /// </summary>
    [XmlEnum("6MHz")]
    [Description("6 MHz")]
    [Aliases("6MHz")]
    BW_6MHZ = 6,

    [XmlEnum("7MHz")]
    [Description("7 MHz")]
    [Aliases("7MHz")]
    BW_7MHZ = 7,

    [XmlEnum("8MHz")]
    [Description("8 MHz")]
    [Aliases("8MHz")]
    BW_8MHZ = 8,
}
