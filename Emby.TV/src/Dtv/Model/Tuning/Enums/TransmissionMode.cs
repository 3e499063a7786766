/*
 * Lists transmission modes with explicit values. For each mode, the XmlEnum, Description and
 * Aliases text is the same string, and auto is 0.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using MediaBrowser.Model.Attributes;
using Emby.TV.Dtv.Model.Tuning.TypeConverters;

namespace Emby.TV.Dtv.Model.Tuning.Enums;

// Transmission Mode
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum TransmissionMode
{
    [XmlEnum("auto")]
    [Description("Auto")]
    [Aliases("auto")]
    TM_AUTO = 0,

    [XmlEnum("2K")]
    [Description("2K")]
    [Aliases("2K")]
    TM_2K = 1,

    [XmlEnum("4K")]
    [Description("4K")]
    [Aliases("4K")]
    TM_4K = 2,

    [XmlEnum("8K")]
    [Description("8K")]
    [Aliases("8K")]
    TM_8K = 3,

    [XmlEnum("2K-interleaved")]
    [Description("2K-interleaved")]
    [Aliases("2K-interleaved")]
    TM_2KI = 4,

    [XmlEnum("4K-interleaved")]
    [Description("4K-interleaved")]
    [Aliases("4K-interleaved")]
    TM_4KI = 5,

    /// <summary>
    /// 1K, 16K and 32K come after the interleaved modes as 6 to 8, so numeric order does not follow
    /// mode size.
    /// </summary>
    [XmlEnum("1K")]
    [Description("1K")]
    [Aliases("1K")]
    TM_1K = 6,

    [XmlEnum("16K")]
    [Description("16K")]
    [Aliases("16K")]
    TM_16K = 7,

    [XmlEnum("32K")]
    [Description("32K")]
    [Aliases("32K")]
    TM_32K = 8,
}
