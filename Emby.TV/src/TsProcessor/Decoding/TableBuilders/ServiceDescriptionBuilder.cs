/*
 * Parses complete SDT tables, actual and other, into ServiceDescriptionTables with one item per
 * service id. Service descriptors are always read as DVB. The actual SDT replaces the context's
 * single table, while other SDTs are stored by transport stream id. Lengths are clamped to the
 * bytes left, so a truncated section yields fewer services instead of a read past its end.
 */
using System;
using System.Buffers.Binary;
using Emby.TV.Dtv.Model.Common.Enums;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Descriptors;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Sections;
using Emby.TV.Dtv.Model.Tables;
using Emby.TV.Dtv.Model.Tables.ServiceDescription;
using MediaBrowser.Model.Logging;

namespace Emby.TV.TsProcessor.Decoding.TableBuilders
{
    /// <summary>Reads the SDT (actual and other) from PID 0x11; the BAT on the same PID is left to its own builder.</summary>
    public class ServiceDescriptionBuilder : SectionDemux
    {
        private readonly ILogger logger;

        public ServiceDescriptionBuilder(DecodingContext decodingContext, ILogger logger)
            : base(TsConstants.DvbSdtPid, decodingContext, decodingContext.Counters.SdtDemuxCounters)
        {
            this.logger = logger;
        }

        protected override void HandleTable(BinaryTable src)
        {
            if (src.TableId != TableId.SDT && src.TableId != TableId.SDTOther)
            {
                return;
            }

            // Header fields come from the assembled table; the current flag comes from its first
            // section.
            var table = new ServiceDescriptionTable
            {
                Pid = Pid,
                TableId = src.TableId,
                TransportStreamId = src.TableIdExtension,
                VersionNumber = src.Version,
                IsCurrent = src.Sections[0].IsCurrent,
            };

            foreach (var section in src.Sections)
            {
                var payload = section.PayloadSpan;
                // A section too short for the network id and the reserved byte is skipped.
                if (payload.Length < 3)
                {
                    continue;
                }

                // Read from each section, so the last usable section sets it; the third byte is
                // reserved.
                table.OriginalNetworkId = BinaryPrimitives.ReadUInt16BigEndian(payload);
                payload = payload.Slice(3);
                // Each service entry has a 5-byte header before its descriptor loop.
                while (payload.Length >= 5)
                {
                    // The low 12 bits give the loop length. For example, bytes 3 and 4 as 80 1A
                    // give running status 4, free CA false and a loop of 26 bytes, clamped to what
                    // is left.
                    var loopLength = Math.Min(BinaryPrimitives.ReadUInt16BigEndian(payload.Slice(3)) & 0xFFF, payload.Length - 5);
                    var item = new ServiceDescriptionItem
                    {
                        ServiceId = BinaryPrimitives.ReadUInt16BigEndian(payload),
                        EitScheduleFlag = (payload[2] & 0x02) != 0,
                        EitPresentFollowingFlag = (payload[2] & 0x01) != 0,
                        RunningStatus = (byte)(payload[3] >> 5),
                        FreeCaMode = (payload[3] & 0x10) != 0,
                        Descriptors = DescriptorParser.ParseDescriptors(payload.Slice(5, loopLength), DtvStandard.Dvb),
                    };
                    // A service id that appears again replaces the earlier item.
                    table.Items[item.ServiceId] = item;
                    payload = payload.Slice(5 + loopLength);
                }
            }

            // The actual SDT has a single slot, while SDTs of other transport streams are kept by
            // transport stream id.
            if (src.TableId == TableId.SDT)
            {
                DecodingContext.ServiceDescriptionTable = table;
            }
            else
            {
                DecodingContext.ServiceDescriptionTablesOther[table.TransportStreamId] = table;
            }
        }

        protected override void HandleSection(Section section)
        {
        }
    }
}
