/*
 * Records where the tuning data for a channel scan step came from. Description holds the label for
 * each member.
 */
using System.ComponentModel;

namespace Emby.TV.Dtv.Model.Channels.Enums
{
    [TypeConverter(typeof(Tuning.TypeConverters.EnumDescriptionTypeConverter))]
    public enum ScanStepDataOrigin
    {
        [Description("From Setup Data")]FromSetup,
        [Description("Discovered from NIT")]AutoDiscoveredFromNit,
        [Description("Discovered from VCT")]AutoDiscoveredFromVct,
        [Description("Manually Added")]Custom,
        [Description("From Recorded Scan")]FromRecordedScan
    }
}
