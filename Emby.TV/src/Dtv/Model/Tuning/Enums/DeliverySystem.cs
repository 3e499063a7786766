/*
 * Names the broadcast standards a tuning setting can target. Each member uses the same text for
 * its XML name, display text and alias, so all three forms match.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using MediaBrowser.Model.Attributes;
using Emby.TV.Dtv.Model.Tuning.TypeConverters;

namespace Emby.TV.Dtv.Model.Tuning.Enums;

// Delivery System
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum DeliverySystem
{
    /// <summary>
    /// Values run from 0 to 6 in declaration order, and ATSC is 0, so it is also what an unset
    /// field of this type holds.
    /// </summary>
    [XmlEnum("ATSC")]
    [Description("ATSC")]
    [Aliases("ATSC")]
    ATSC = 0,

    [XmlEnum("DVB-C")]
    [Description("DVB-C")]
    [Aliases("DVB-C")]
    DVB_C = 1,

    [XmlEnum("DVB-S")]
    [Description("DVB-S")]
    [Aliases("DVB-S")]
    DVB_S = 2,

    [XmlEnum("DVB-S2")]
    [Description("DVB-S2")]
    [Aliases("DVB-S2")]
    DVB_S2 = 3,

    [XmlEnum("DVB-T")]
    [Description("DVB-T")]
    [Aliases("DVB-T")]
    DVB_T = 4,

    [XmlEnum("DVB-T2")]
    [Description("DVB-T2")]
    [Aliases("DVB-T2")]
    DVB_T2 = 5,

    [XmlEnum("PBDA")]
    [Description("PBDA")]
    [Aliases("PBDA")]
    PBDA = 6,
}
