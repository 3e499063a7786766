/*
 * Reassembles sections on one ETT PID and turns each complete table into an ExtendedTextItem,
 * stored in the context's ExtendedTextTables entry for that PID. Parsing reads the protocol
 * version and the 32-bit ETM id, splits the source and event ids out of it, and decodes the
 * remaining bytes as ATSC text.
 */
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Sections;
using Emby.TV.Dtv.Model.Tables;
using Emby.TV.Dtv.Model.Tables.ExtendedText;
using MediaBrowser.Model.Logging;
using System;
using System.Buffers.Binary;

namespace Emby.TV.TsProcessor.Decoding.TableBuilders.Atsc
{
  public class ExtendedTextBuilder : SectionDemux
  {
    private readonly ILogger logger;

    #region ctor
    public ExtendedTextBuilder(ushort pid, DecodingContext decodingContext, ILogger logger)
      : base(pid, decodingContext, decodingContext.Counters.EttDemuxCounters)
    {
      this.logger = logger;
    }
    #endregion

    public override void AddPacket(TsPacket packet)
    {
      DecodingContext.Counters.MgtPackets++;

      base.AddPacket(packet);
    }

    protected override void HandleTable(BinaryTable src)
    {
      try
      {
        var ettTable = DecodingContext.ExtendedTextTables.GetOrAdd(src.SourcePid,
            s => new ExtendedTextTable(s, DecodingContext));
        // Only the first section of the table is read.
        var section = src.Sections[0];
        ettTable.VersionNumber = section.Version;

        if (section.Payload.Length < 3)
        {
          return;
        }
        var payloadSpan = section.PayloadSpan;
        ettTable.ProtocolVersion = payloadSpan[0];
        payloadSpan = payloadSpan.Slice(1);

        var newItem = new ExtendedTextItem();
        newItem.EtmId = BinaryPrimitives.ReadInt32BigEndian(payloadSpan.Slice(0, 4));
        newItem.SourceId = BinaryPrimitives.ReadUInt16BigEndian(payloadSpan.Slice(0, 2));
        // The event id is the top 14 bits of the ETM id's low half; shifting by 2 drops its two
        // lowest bits.
        newItem.EventId = (ushort)(BinaryPrimitives.ReadUInt16BigEndian(payloadSpan.Slice(2, 2)) >> 2);
        newItem.Text = new AtscText(payloadSpan.Slice(4), newItem);

        // The first item stored for an EtmId is kept; later text for the same id, even at a new
        // version, is not applied.
        if (!ettTable.Items.ContainsKey(newItem.EtmId))
        {
          ettTable.Items[newItem.EtmId] = newItem;
        }
      }
      catch (System.Exception ex)
      {
          logger.ErrorException("ExtendedTextBuilder", ex);
      }
    }

    protected override void HandleSection(Section section)
    {
    }
  }
}
