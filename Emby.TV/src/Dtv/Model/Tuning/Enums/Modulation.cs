using System.ComponentModel;
using System.Xml.Serialization;
using MediaBrowser.Model.Attributes;
using Emby.TV.Dtv.Model.Tuning.TypeConverters;

namespace Emby.TV.Dtv.Model.Tuning.Enums;

// Modulation
// The most common modulation schemes are forms of M-ary Phase Shift Keying (M-PSK) and M-ary Quadrature Amplitude Modulation (M-QAM).
// These are especially effective at transmitting a digital signal over an analog channel. However, the cost of using high-level modulation is
// the higher channel Signal-to-noise ratio (SNR) required to operate with an acceptable bit error rate (BER).
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum Modulation
{
    /// <summary>
    /// QPSK is zero, so an unset Modulation means QPSK rather than an automatic mode. OQPSK is also
    /// listed as an alias of this member.
    /// </summary>
    [XmlEnum("QPSK")]
    [Description("QPSK")]
    [Aliases("QPSK", "OQPSK")]
    QPSK = 0,

    /// <summary>
    /// Each constellation lists three spellings as aliases: dashed, undashed and slash form. For
    /// example, 8-PSK, 8PSK and PSK/8.
    /// </summary>
    [XmlEnum("8-PSK")]
    [Description("8-PSK")]
    [Aliases("8-PSK", "8PSK", "PSK/8")]
    PSK_8 = 1, // Phase Shift Keying (8 symbol constellation)

    /// <summary>
    /// The bare "QAM" and "QAM/AUTO" map here, with no constellation size set.
    /// </summary>
    [XmlEnum("QAM")]
    [Description("QAM")]
    [Aliases("QAM", "QAM/AUTO")]
    QAM_AUTO = 2, // Quadrature Amplitude Modulation (Auto)

    [XmlEnum("16-QAM")]
    [Description("16-QAM")]
    [Aliases("16-QAM", "16QAM", "QAM/16")]
    QAM_16 = 3, // Quadrature Amplitude Modulation (16 symbol constellation)

    [XmlEnum("32-QAM")]
    [Description("32-QAM")]
    [Aliases("32-QAM", "32QAM", "QAM/32")]
    QAM_32 = 4, // Quadrature Amplitude Modulation (32 symbol constellation)

    [XmlEnum("64-QAM")]
    [Description("64-QAM")]
    [Aliases("64-QAM", "64QAM", "QAM/64")]
    QAM_64 = 5, // Quadrature Amplitude Modulation (64 symbol constellation)

    [XmlEnum("128-QAM")]
    [Description("128-QAM")]
    [Aliases("128-QAM", "128QAM", "QAM/128")]
    QAM_128 = 6, // Quadrature Amplitude Modulation (128 symbol constellation)

    [XmlEnum("256-QAM")]
    [Description("256-QAM")]
    [Aliases("256-QAM", "256QAM", "QAM/256")]
    QAM_256 = 7, // Quadrature Amplitude Modulation (256 symbol constellation)

    [XmlEnum("8-VSB")]
    [Description("8-VSB")]
    [Aliases("8-VSB", "8VSB", "VSB/8")]
    VSB_8 = 8, // Vestigial Sideband (8 symbol constellation)

    [XmlEnum("16-VSB")]
    [Description("16-VSB")]
    [Aliases("16-VSB", "16VSB", "VSB/16")]
    VSB_16 = 9, // Vestigial Sideband (16 symbol constellation)

    /// <summary>
    /// The APSK members take 10 and 11, after VSB, so numbers do not group by family.
    /// </summary>
    [XmlEnum("16-APSK")]
    [Description("16-APSK")]
    [Aliases("16-APSK", "16APSK", "APSK/16")]
    APSK_16 = 10, // 16 symbol constellation (Amplitude and Phase-shift keying)


    [XmlEnum("32-APSK")]
    [Description("32-APSK")]
    [Aliases("32-APSK", "32APSK", "APSK/32")]
    APSK_32 = 11, // 32 symbol constellation (Amplitude and Phase-shift keying)
}
