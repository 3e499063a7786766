/*
 * Lists inner forward error correction code rates. Each member has an XmlEnum text for XML
 * serialization, a Description for display and Aliases with other spellings, and
 * EnumDescriptionTypeConverter handles string conversion. Values are explicit: none and auto are 0
 * and 1, and 1/2 to 9/10 follow in rate order as 2 to 10. The rates 3/5, 1/3, 1/4, 2/5 and 5/11
 * are added after them as 11 to 15, so numeric order does not follow rate order.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using MediaBrowser.Model.Attributes;
using Emby.TV.Dtv.Model.Tuning.TypeConverters;

namespace Emby.TV.Dtv.Model.Tuning.Enums;

// An Forward Error Correction code (FEC)
// is code that is used to control errors in data transmission over unreliable or noisy communication channels.

[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum InnerFEC
{
    [XmlEnum("none")]
    [Description("None")]
    [Aliases("none")]
    FEC_NONE = 0,

    [XmlEnum("auto")]
    [Description("Auto")]
    [Aliases("auto")]
    FEC_AUTO = 1,

    /// <summary>
    /// Each rate alias pairs the slashed form with the same digits written without the slash, such
    /// as "1/2" and "12".
    /// </summary>
    [XmlEnum("1/2")]
    [Description("1/2")]
    [Aliases("1/2", "12")]
    FEC_1_2 = 2,

    [XmlEnum("2/3")]
    [Description("2/3")]
    [Aliases("2/3", "23")]
    FEC_2_3 = 3,

    [XmlEnum("3/4")]
    [Description("3/4")]
    [Aliases("3/4", "34")]
    FEC_3_4 = 4,

    [XmlEnum("4/5")]
    [Description("4/5")]
    [Aliases("4/5", "45")]
    FEC_4_5 = 5,

    [XmlEnum("5/6")]
    [Description("5/6")]
    [Aliases("5/6", "56")]
    FEC_5_6 = 6,

    [XmlEnum("6/7")]
    [Description("6/7")]
    [Aliases("6/7", "67")]
    FEC_6_7 = 7,

    [XmlEnum("7/8")]
    [Description("7/8")]
    [Aliases("7/8", "78")]
    FEC_7_8 = 8,

    [XmlEnum("8/9")]
    [Description("8/9")]
    [Aliases("8/9", "89")]
    FEC_8_9 = 9,

    /// <summary>
    /// Besides the slashless "910", this alias list also holds "91".
    /// </summary>
    [XmlEnum("9/10")]
    [Description("9/10")]
    [Aliases("9/10", "910", "91")]
    FEC_9_10 = 10,

    [XmlEnum("3/5")]
    [Description("3/5")]
    [Aliases("3/5", "35")]
    FEC_3_5 = 11,

    [XmlEnum("1/3")]
    [Description("1/3")]
    [Aliases("1/3", "13")]
    FEC_1_3 = 12,

    [XmlEnum("1/4")]
    [Description("1/4")]
    [Aliases("1/4", "14")]
    FEC_1_4 = 13,

    [XmlEnum("2/5")]
    [Description("2/5")]
    [Aliases("2/5", "25")]
    FEC_2_5 = 14,

    [XmlEnum("5/11")]
    [Description("5/11")]
    [Aliases("5/11", "511")]
    FEC_5_11 = 15,
}
