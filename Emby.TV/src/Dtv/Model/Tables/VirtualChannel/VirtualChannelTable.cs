using System.Collections.Generic;
using Emby.TV.Dtv.Model.Descriptors;
using Emby.TV.Dtv.Model.Descriptors.Interfaces;

namespace Emby.TV.Dtv.Model.Tables.VirtualChannel
{
    /// <summary>An ATSC virtual channel table (terrestrial or cable).</summary>
    public abstract class VirtualChannelTable : IHasDescriptors
    {
        public byte VersionNumber { get; set; }

        public bool IsCurrent { get; set; }

        public ushort TransportStreamId { get; set; }

        public byte ProtocolVersion { get; set; }

        /// <summary>The channels that the sections read so far announce.</summary>
        public int ChannelCount { get; set; }

        public List<VirtualChannelItem> Channels { get; } = new List<VirtualChannelItem>();

        public List<Descriptor> Descriptors { get; set; } = new List<Descriptor>();
    }
}
