/*
 * Names the hierarchy choices for tuning, with lower-case XML names and aliases and capitalized
 * display text.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using MediaBrowser.Model.Attributes;
using Emby.TV.Dtv.Model.Tuning.TypeConverters;

namespace Emby.TV.Dtv.Model.Tuning.Enums;

// DVB-T hierarchy
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum Hierarchy
{
    [XmlEnum("auto")]
    [Description("Auto")]
    [Aliases("auto")]
    HIERARCHY_AUTO = 0,

    [XmlEnum("none")]
    [Description("None")]
    [Aliases("none")]
    HIERARCHY_NONE = 1,

    /// <summary>
    /// Member values are positions, not the number in the name: HIERARCHY_1 is 2 and HIERARCHY_4 is
    /// 4, while auto is 0 and none is 1.
    /// </summary>
    [XmlEnum("1")]
    [Description("1")]
    [Aliases("1")]
    HIERARCHY_1 = 2,

    [XmlEnum("2")]
    [Description("2")]
    [Aliases("2")]
    HIERARCHY_2 = 3,

    [XmlEnum("4")]
    [Description("4")]
    [Aliases("4")]
    HIERARCHY_4 = 4,
}
