/*
 * Turns each complete PAT into a ProgramAssociationTable that maps each PID to its program number.
 * It merges the entries of all sections and replaces the context's table as a whole. The first
 * table decoded also marks a startup stage. Header fields come from the first section only.
 */
using System.Buffers.Binary;
using Emby.TV.Dtv.Model.Common.Enums;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Sections;
using Emby.TV.Dtv.Model.Tables;
using Emby.TV.Dtv.Model.Tables.ProgramAssociation;
using MediaBrowser.Model.Logging;

namespace Emby.TV.TsProcessor.Decoding.TableBuilders
{
    /// <summary>Reads the PAT from PID 0 and publishes each new version to the decoding context.</summary>
    public class ProgramAssociationBuilder : SectionDemux
    {
        private readonly ILogger logger;

        public ProgramAssociationBuilder(DecodingContext decodingContext, ILogger logger)
            : base(TsConstants.PatPid, decodingContext, decodingContext.Counters.PatDemuxCounters)
        {
            this.logger = logger;
        }

        protected override void HandleTable(BinaryTable src)
        {
            if (src.TableId != TableId.PAT)
            {
                return;
            }

            // Version, current flag and section numbers are taken from the first section.
            var first = src.Sections[0];
            var table = new ProgramAssociationTable
            {
                Pid = Pid,
                TransportStreamId = first.TableIdExtension,
                TableIdExtension = first.TableIdExtension,
                VersionNumber = first.Version,
                IsCurrent = first.IsCurrent,
                SectionNumber = first.SectionNumber,
                LastSectionNumber = first.LastSectionNumber,
                SectionLength = (short)first.SectionLength,
            };

            // Entries from every section go into one map, so a multi-section PAT yields a single
            // table.
            foreach (var section in src.Sections)
            {
                var payload = section.PayloadSpan;
                // Each entry is 4 bytes: the program number, then 3 reserved bits and a 13-bit
                // PID. For example, 00 01 E1 00 gives program 1 on PID 0x0100. A trailing piece
                // shorter than 4 bytes is skipped, and a PID listed twice keeps the last program
                // number.
                for (var i = 0; i + 4 <= payload.Length; i += 4)
                {
                    var programNumber = BinaryPrimitives.ReadUInt16BigEndian(payload.Slice(i, 2));
                    var pid = (ushort)(BinaryPrimitives.ReadUInt16BigEndian(payload.Slice(i + 2, 2)) & 0x1FFF);
                    table.PidProgramNumberMap[pid] = programNumber;
                }
            }

            logger.Debug("PAT version {0}: {1} programs", table.VersionNumber, table.PidProgramNumberMap.Count);
            // The null check makes the FirstPatDecoded stage fire only for the first PAT.
            if (DecodingContext.ProgramAssociationTable == null)
            {
                DecodingContext.ReportStartupStage(DecodingStartupStage.FirstPatDecoded);
            }

            // Readers see the new table only after it is fully built.
            DecodingContext.ProgramAssociationTable = table;
        }

        protected override void HandleSection(Section section)
        {
        }
    }
}
