/*
 * States of one scan step: Scheduled, then Tuning and ProcessingData, ending in Succeeded or
 * Failed. Disabled and AutoDisabled are listed apart from that flow.
 */
using System.ComponentModel;

namespace Emby.TV.Dtv.Model.Channels.Enums
{
    [TypeConverter(typeof(Tuning.TypeConverters.EnumDescriptionTypeConverter))]
    public enum ScanStepStatus
    {
        [Description("Scheduled")]Scheduled,
        [Description("Disabled")]Disabled,
        [Description("Auto-Disabled")]AutoDisabled,
        [Description("Tuning")]Tuning,
        [Description("Processing Data")]ProcessingData,
        [Description("Succeeded")]Succeeded,
        [Description("Failed")]Failed
    }
}
