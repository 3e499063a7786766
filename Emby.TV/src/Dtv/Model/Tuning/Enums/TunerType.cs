/*
 * Names tuner delivery systems with explicit values 0 to 7 and XmlEnum and Description text, but
 * no TypeConverter or Aliases. The DVB descriptions also cover the second-generation systems.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Emby.TV.Dtv.Model.Tuning.Enums;

public enum TunerType
{
    [XmlEnum("UNKNOWN")]
    [Description("Unknown")]
    UNKNOWN = 0,

    [XmlEnum("UNSUPPORTED")]
    [Description("Unsupported")]
    UNSUPPORTED = 1,

    [XmlEnum("DVB-S")]
    [Description("DVB-S/S2")]
    DVB_S = 2,

    [XmlEnum("DVB-C")]
    [Description("DVB-C/C2")]
    DVB_C = 3,

    [XmlEnum("DVB-T")]
    [Description("DVB-T/T2")]
    DVB_T = 4,

    [XmlEnum("ATSC")]
    [Description("ATSC")]
    ATSC = 5,

    [XmlEnum("ATSC3")]
    [Description("ATSC 3")]
    ATSC3 = 6,

    [XmlEnum("PBDA")]
    [Description("PBDA")]
    PBDA = 7,
}
