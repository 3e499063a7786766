using System.ComponentModel;
using System.Xml.Serialization;
using MediaBrowser.Model.Attributes;
using Emby.TV.Dtv.Model.Tuning.TypeConverters;

namespace Emby.TV.Dtv.Model.Tuning.Enums;

// Linear
// The polarization of an electromagnetic wave describes the variation in the direction of the electric field component of the wave.
// Linear polarization (or plane polarization) of electromagnetic radiation is a confinement of the electric field vector or magnetic field vector to a given plane along the direction of propagation.

// Circular polarization
// In circular polarization, rather than the E-field oscillating back and forth along a line as in linear polarization, the E field traces out a circle in the plane.

// Polarization
[TypeConverter(typeof(EnumDescriptionTypeConverter))]
public enum Polarization
{
    /// <summary>
    /// None (0) is distinct from Auto (1), so an unset Polarization means no polarization, not
    /// automatic.
    /// </summary>
    [XmlEnum("none")]
    [Description("None")]
    [Aliases("none")]
    POL_NONE = 0,

    [XmlEnum("auto")]
    [Description("Auto")]
    [Aliases("auto", "A")]
    POL_AUTO = 1,

    [XmlEnum("horizontal")]
    [Description("Horizontal")]
    [Aliases("horizontal", "H")]
    POL_HORIZONTAL = 2,

    /// <summary>
    /// Besides "V", the letter "W" is also listed as an alias for vertical.
    /// </summary>
    [XmlEnum("vertical")]
    [Description("Vertical")]
    [Aliases("vertical", "V", "W")]
    POL_VERTICAL = 3,

    /// <summary>
    /// Left and Right are the circular polarizations, while Horizontal and Vertical are the linear
    /// ones.
    /// </summary>
    [XmlEnum("left")]
    [Description("Left")]
    [Aliases("left", "L")]
    POL_LEFT = 4,

    [XmlEnum("right")]
    [Description("Right")]
    [Aliases("right", "R")]
    POL_RIGHT = 5,
}
