using System.ComponentModel;
using System.Xml.Serialization;
using MediaBrowser.Model.Attributes;
using Emby.TV.Dtv.Model.Tuning.TypeConverters;

namespace Emby.TV.Dtv.Model.Tuning.Enums;

// Roll-off factor of a filter:
// The roll-off factor is a characteristic of a filter, often a raised root cosine filter,
// used at the transmitter to create the desired pulse shape. It is a measure of the excess bandwidth
// (bandwidth in excess of the symbol rate) of the filter. If the symbol rate is R symbols/s,
// then the minimum bandwidth of a filter (the Nyquist frequency) is R/2 hertz.

// The roll-off factor r specifies how much excess bandwidth
// the system has in addition to the Nyquist frequency, R/2.
// In an ideal filter without a roll-off factor, the excess bandwidth would be zero.
// A system with 50% roll-off factor (r = 0.5) would have 0.5R/2 hertz excess bandwidth.

// DVB
// 0.35, 0.25 and 0.20

// Roll-off
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum RollOff
{
    /// <summary>
    /// Auto is zero. The member numbers do not hold the factor: ROLLOFF_35 is 1, not 35.
    /// </summary>
    [XmlEnum("auto")]
    [Description("Auto")]
    [Aliases("auto")]
    ROLLOFF_AUTO = 0,

    /// <summary>
    /// At 27.5 Msym/s the Nyquist bandwidth is 13.75 MHz. A 0.35 roll-off adds 0.35 × 13.75 ≈ 4.8
    /// MHz of excess bandwidth.
    /// </summary>
    [XmlEnum("0.35")]
    [Description("0.35")]
    [Aliases("0.35")]
    ROLLOFF_35 = 1,

    [XmlEnum("0.25")]
    [Description("0.25")]
    [Aliases("0.25")]
    ROLLOFF_25 = 2,

    [XmlEnum("0.20")]
    [Description("0.20")]
    [Aliases("0.20")]
    ROLLOFF_20 = 3,
}
