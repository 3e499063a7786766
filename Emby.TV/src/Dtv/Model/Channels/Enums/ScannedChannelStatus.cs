/*
 * Tells whether a scanned channel is new or existing, and whether its data was updated.
 */
using System.ComponentModel;

namespace Emby.TV.Dtv.Model.Channels.Enums
{
    [TypeConverter(typeof(Tuning.TypeConverters.EnumDescriptionTypeConverter))]
    public enum ScannedChannelStatus
    {
        [Description("New")]New,
        [Description("New+Updated")]NewUpdated,
        [Description("Existing")]Existing,
        [Description("Existing+Updated")]ExistingUpdated
    }
}
