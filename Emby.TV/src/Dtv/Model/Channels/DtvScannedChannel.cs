/*
 * A scanned channel with its scan status, and its UpdateInfo notes joined by ", " into one string.
 */
using Emby.TV.Dtv.Model.Channels.Enums;
using Emby.TV.Dtv.Model.Common;


namespace Emby.TV.Dtv.Model.Channels
{
    public class DtvScannedChannel : DtvChannelCore
    {
        public ScannedChannelStatus ScannedChannelStatus { get; set; }

        public string UpdateInfoString => UpdateInfo.JoinToString(", ");
    }
}
