/*
 * Names the guard interval choices, each written as a fraction in its XML name, display text and
 * alias.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using MediaBrowser.Model.Attributes;
using Emby.TV.Dtv.Model.Tuning.TypeConverters;

namespace Emby.TV.Dtv.Model.Tuning.Enums;

// DVB-T guard interval
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum GuardInterval
{
    [XmlEnum("auto")]
    [Description("Auto")]
    [Aliases("auto")]
    GI_AUTO = 0,

    /// <summary>
    /// Values count up from 1 for 1/32 to 4 for 1/4, so they are not the fractions themselves; 0 is
    /// auto.
    /// </summary>
    [XmlEnum("1/32")]
    [Description("1/32")]
    [Aliases("1/32")]
    GI_1_32 = 1,

    [XmlEnum("1/16")]
    [Description("1/16")]
    [Aliases("1/16")]
    GI_1_16 = 2,

    [XmlEnum("1/8")]
    [Description("1/8")]
    [Aliases("1/8")]
    GI_1_8 = 3,

    [XmlEnum("1/4")]
    [Description("1/4")]
    [Aliases("1/4")]
    GI_1_4 = 4,
}
