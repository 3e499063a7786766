/*
 * Parses an MGT from its sections into a fresh MasterGuideTable and publishes it on the context,
 * where its EitPids and EttPids drive routing in the packet switch. Each section holds table
 * references of 11 fixed bytes plus descriptors, followed by a block of table descriptors.
 */
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Tables;
using Emby.TV.Dtv.Model.Tables.MasterGuide;
using Emby.TV.Dtv.Model.Common.Enums;
using System;
using System.Buffers.Binary;

namespace Emby.TV.TsProcessor.Decoding.TableBuilders.Atsc
{
  public static class MasterGuideBuilder
  {
    public static void HandleTable(BinaryTable src, DecodingContext context)
    {
      var table = new MasterGuideTable();

      for (var i = 0; i < src.Sections.Count; i++)
      {
        var section = src.Sections[i];

        #region Update Context

        table.VersionNumber = section.Version;
        table.IsCurrent = section.IsCurrent;

        #endregion

        // Any return before the end leaves the context's previous MGT in place, so a truncated
        // table is never published.
        if (section.Payload.Length < 3)
        {
          return;
        }

        var payloadSpan = section.PayloadSpan;
        table.ProtocolVersion = payloadSpan[0];
        table.TableDefinitionCount = BinaryPrimitives.ReadUInt16BigEndian(payloadSpan.Slice(1, 2));
        payloadSpan = payloadSpan.Slice(3);

        // Parse Tables
        while (table.Items.Count < table.TableDefinitionCount
          && payloadSpan.Length >= 11)
        {
          // Each entry is a 2-byte type, 13-bit PID, 5-bit version, 4-byte size and 12-bit
          // descriptor length, 11 bytes before its descriptors; with no descriptors, 3 entries
          // take 33 bytes. Entries are keyed by type, so a repeated type replaces the earlier
          // entry and counts once.
          var tableItem = new MasterGuideTableRef
          {
            TableType = BinaryPrimitives.ReadUInt16BigEndian(payloadSpan.Slice(0, 2)),
            TablePid = (ushort)(BinaryPrimitives.ReadUInt16BigEndian(payloadSpan.Slice(2, 2)) & 0x1FFF),
            TableTypeVersion = (byte)(payloadSpan[4] & 0x1F),
            NumberBytes = BinaryPrimitives.ReadUInt32BigEndian(payloadSpan.Slice(5, 4))
          };

          var descriptorsLength = BinaryPrimitives.ReadUInt16BigEndian(payloadSpan.Slice(9, 2)) & 0xFFF;
          payloadSpan = payloadSpan.Slice(11);

          // Clamping keeps a declared length larger than the remaining payload from slicing past
          // the section.
          descriptorsLength = Math.Min(descriptorsLength, payloadSpan.Length);
          tableItem.Descriptors = DescriptorParser.ParseDescriptors(payloadSpan.Slice(0, descriptorsLength),
              DtvStandard.Atsc);
          payloadSpan = payloadSpan.Slice(descriptorsLength);

          // Update Context
          table.Items[tableItem.TableType] = tableItem;
        }

        // Stops without publishing if fewer entries fit than declared, or if the two-byte table
        // descriptor length is missing.
        if (table.Items.Count < table.TableDefinitionCount
          || payloadSpan.Length < 2)
        {
          return;
        }

        var tableDescriptorsLength = BinaryPrimitives.ReadUInt16BigEndian(payloadSpan.Slice(0, 2)) & 0xFFF;
        payloadSpan = payloadSpan.Slice(2);

        tableDescriptorsLength = Math.Min(tableDescriptorsLength, payloadSpan.Length);
        table.Descriptors = DescriptorParser.ParseDescriptors(payloadSpan.Slice(0, tableDescriptorsLength),
            DtvStandard.Atsc);
      }
      // Update Context
      context.MasterGuideTable = table;
    }
  }
}
