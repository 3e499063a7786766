/*
 * Holds one channel of an ATSC virtual channel table as plain settable values, with a descriptor
 * list that starts empty. Its program number and transport stream id correspond to the same-named
 * values of the PAT, PMT and SDT classes, and its source id matches ExtendedTextItem.SourceId,
 * giving a key for pairing extended texts with the channel.
 */
using System.Collections.Generic;
using Emby.TV.Dtv.Model.Descriptors;
using Emby.TV.Dtv.Model.Descriptors.Interfaces;

namespace Emby.TV.Dtv.Model.Tables.VirtualChannel
{
    public class VirtualChannelItem : IHasDescriptors
    {
        public string ShortName { get; set; }

        public ushort ChannelNumMajor { get; set; }

        public ushort ChannelNumMinor { get; set; }

        public byte ModulationMode { get; set; }

        public uint CarrierFrequency { get; set; }

        public ushort TransportStreamId { get; set; }

        public ushort ProgramNumber { get; set; }

        public byte EtmLocation { get; set; }

        public bool IsScrambled { get; set; }

        public bool IsHidden { get; set; }

        public bool PathSelect { get; set; }

        public bool OutOfBand { get; set; }

        public bool HideGuide { get; set; }

        public ushort ServiceType { get; set; }

        public ushort SourceId { get; set; }

        public List<Descriptor> Descriptors { get; set; } = new List<Descriptor>();
    }
}
