/*
 * Parses a terrestrial or cable VCT into a new table object and publishes it on the context as
 * VirtualChannelTable. Channel counts from every section are summed, and the channel loop reads
 * fixed 32-byte records, each followed by its descriptors, until that total is reached; a
 * table-level descriptor block follows. Any early return leaves the previously published table
 * unchanged.
 */
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Tables;
using Emby.TV.Dtv.Model.Tables.VirtualChannel;
using Emby.TV.Dtv.Model.Common.Enums;
using System;
using System.Buffers.Binary;

namespace Emby.TV.TsProcessor.Decoding.TableBuilders.Atsc
{
  public static class VirtualChannelBuilder
  {
    public static void HandleTable(BinaryTable src, DecodingContext context)
    {
      // TVCT gives a terrestrial table; any other id reaching here, which is CVCT from the PSIP
      // builder, gives a cable table.
      var table = src.TableId == TableId.TVCT
          ? (VirtualChannelTable)new TerrestrialVirtualChannelTable()
          : new CableVirtualChannelTable();

      for (var i = 0; i < src.Sections.Count; i++)
      {
        var section = src.Sections[i];

        #region Update Context

        table.VersionNumber = section.Version;
        table.IsCurrent = section.IsCurrent;

        #endregion

        if (section.Payload.Length < 3)
        {
          return;
        }

        var headerSpan = section.HeaderSpan;
        var payloadSpan = section.PayloadSpan;
        // Bytes 3 and 4 of the section header hold the transport stream id.
        table.TransportStreamId = BinaryPrimitives.ReadUInt16BigEndian(headerSpan.Slice(3, 2));
        table.ProtocolVersion = payloadSpan[0];
        var numChannelsInSection = payloadSpan[1];
        payloadSpan = payloadSpan.Slice(2);

        // Parse Channels
        table.ChannelCount += numChannelsInSection;
        // ChannelCount grows by each section's count, so with 3 channels in section 0 and 2 in
        // section 1 the loop targets 3, then 5.
        while (table.Channels.Count < table.ChannelCount
          && payloadSpan.Length >= 30)
        {
          var item = new VirtualChannelItem();
          // The short name is 14 bytes of big-endian UTF-16, which is seven characters.
          var shortName = new System.Text.UnicodeEncoding(true, false).GetString(payloadSpan.Slice(0, 14).ToArray());
          // Turning NULs into '~' and then removing every '~' strips padding, so "KABC" followed
          // by three NULs becomes "KABC"; any '~' already in the name is removed as well.
          shortName = shortName.Replace('\0', '~').Replace("~", string.Empty);
          item.ShortName = shortName;
          // Major is the 10 bits after the 4 reserved bits of bytes 14-15; minor is the low 10
          // bits of bytes 15-16, so both read byte 15.
          item.ChannelNumMajor = (ushort)((BinaryPrimitives.ReadUInt16BigEndian(payloadSpan.Slice(14, 2)) >> 2)
              & 0x3FF);
          item.ChannelNumMinor = (ushort)(BinaryPrimitives.ReadUInt16BigEndian(payloadSpan.Slice(15, 2))
              & 0x3FF);
          item.ModulationMode = payloadSpan[17];
          item.CarrierFrequency = BinaryPrimitives.ReadUInt32BigEndian(payloadSpan.Slice(18, 4));
          item.TransportStreamId = BinaryPrimitives.ReadUInt16BigEndian(payloadSpan.Slice(22, 2));
          item.ProgramNumber = BinaryPrimitives.ReadUInt16BigEndian(payloadSpan.Slice(24, 2));
          // Byte 26 packs the 2-bit ETM location into its top bits and single-bit flags below it.
          item.EtmLocation = (byte)(payloadSpan[26] >> 6);
          item.IsScrambled = ((payloadSpan[26] & 0x20) != 0);
          item.IsHidden = ((payloadSpan[26] & 0x10) != 0);
          item.PathSelect = ((payloadSpan[26] & 0x08) != 0);
          item.OutOfBand = ((payloadSpan[26] & 0x04) != 0);
          item.HideGuide = ((payloadSpan[26] & 0x01) != 0);
          item.ServiceType = (ushort)(payloadSpan[27] & 0x3F);
          item.SourceId = BinaryPrimitives.ReadUInt16BigEndian(payloadSpan.Slice(28, 2));
          // The descriptor length is 10 bits and is clamped below so it cannot run past the
          // payload.
          var descriptorLength = BinaryPrimitives.ReadUInt16BigEndian(payloadSpan.Slice(30, 2)) & 0x3FF;
          payloadSpan = payloadSpan.Slice(32);

          descriptorLength = Math.Min(descriptorLength, payloadSpan.Length);
          item.Descriptors = DescriptorParser.ParseDescriptors(payloadSpan.Slice(0, descriptorLength),
              DtvStandard.Atsc);
          payloadSpan = payloadSpan.Slice(descriptorLength);

          // Update Context
          table.Channels.Add(item);
        }

        if (table.Channels.Count < table.ChannelCount
          || payloadSpan.Length < 2)
        {
          return;
        }

        var additionalDescriptorsLength = BinaryPrimitives.ReadUInt16BigEndian(payloadSpan.Slice(0, 2)) & 0x3FF;
        payloadSpan = payloadSpan.Slice(2);

        additionalDescriptorsLength = Math.Min(additionalDescriptorsLength, payloadSpan.Length);
        table.Descriptors = DescriptorParser.ParseDescriptors(payloadSpan.Slice(0, additionalDescriptorsLength),
            DtvStandard.Atsc);
      }
      // Update Context
      context.VirtualChannelTable = table;
    }
  }
}
