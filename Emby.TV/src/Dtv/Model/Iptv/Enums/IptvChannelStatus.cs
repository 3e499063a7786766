/*
 * Result of checking an IPTV channel, running from Unknown and InProgress to Unsupported, Error,
 * Ok or Verified. For example, InProgress is labelled "Progress".
 */
using System.ComponentModel;

namespace Emby.TV.Dtv.Model.Iptv.Enums
{
    [TypeConverter(typeof(Tuning.TypeConverters.EnumDescriptionTypeConverter))]
    public enum IptvChannelStatus
    {
        [Description("Unknown")]Unknown,
        [Description("Progress")]InProgress,
        [Description("Unsupported")]Unsupported,
        [Description("Error")]Error,
        [Description("OK")]Ok,
        [Description("Verified")]Verified
    }
}
