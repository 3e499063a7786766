/*
 * Classifies a scan target as a new frequency, alternate tuning parameters, or a duplicate.
 */
using System.ComponentModel;

namespace Emby.TV.Dtv.Model.Channels.Enums
{
    [TypeConverter(typeof(Tuning.TypeConverters.EnumDescriptionTypeConverter))]
    public enum ScanTargetStatus
    {
        [Description("New Frequency")]NewFrequency,
        [Description("Alternate Tuning Params")]AlternateTuningParams,
        [Description("Duplicate")]Duplicate
    }
}
