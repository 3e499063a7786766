using System.ComponentModel;

namespace Emby.TV.Dtv.Model.Common.Enums
{
    /// <summary>
    /// Represents the DTV standard the signal is expected to comply with during decoding
    /// </summary>
    [TypeConverter(typeof(Tuning.TypeConverters.EnumDescriptionTypeConverter))]
    public enum DtvStandard
    {
        /// <summary>
        /// Unknown is 0, so a default or unset standard reads as Unknown rather than DVB.
        /// </summary>
        [Description("Unknown")]Unknown,
        [Description("DVB")]Dvb,
        [Description("ATSC")]Atsc,
        [Description("ISDB")]Isdb
    }
}
