/*
 * Parses the complete PMT of one PID into a ProgramMapTable that holds the PCR PID, the program
 * descriptors and one EsInfo per elementary stream. The table goes to the decoding context under
 * this builder's PID. Descriptor loops are read by DescriptorParser using the context's DTV
 * standard. Every length read from the stream is clamped to the bytes left, so a short or corrupt
 * section cannot read past its payload. The first PMT decoded marks a startup stage.
 */
using System;
using System.Buffers.Binary;
using Emby.TV.Dtv.Model.Common.Enums;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Descriptors;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Sections;
using Emby.TV.Dtv.Model.Tables;
using Emby.TV.Dtv.Model.Tables.ProgramMap;
using MediaBrowser.Model.Logging;

namespace Emby.TV.TsProcessor.Decoding.TableBuilders
{
    /// <summary>Reads the PMT of one PID and publishes each new version to the decoding context.</summary>
    public class ProgramMapBuilder : SectionDemux
    {
        private readonly ILogger logger;

        public ProgramMapBuilder(ushort pid, DecodingContext decodingContext, ILogger logger)
            : base(pid, decodingContext, decodingContext.Counters.PmtDemuxCounters)
        {
            this.logger = logger;
        }

        protected override void HandleTable(BinaryTable src)
        {
            if (src.TableId != TableId.PMT)
            {
                return;
            }

            // Only the first section is read.
            var section = src.Sections[0];
            var payload = section.PayloadSpan;
            // At least 4 bytes are needed for the PCR PID and the program info length.
            if (payload.Length < 4)
            {
                return;
            }

            var standard = DecodingContext.DtvStandard;
            var table = new ProgramMapTable
            {
                Pid = Pid,
                ProgramNumber = section.TableIdExtension,
                VersionNumber = section.Version,
                IsCurrent = section.IsCurrent,
                SectionLength = (short)section.SectionLength,
                PcrPid = (ushort)(BinaryPrimitives.ReadUInt16BigEndian(payload) & 0x1FFF),
            };

            // The low 10 bits give the length; for example, F0 0A gives 10. The length is clamped
            // to the bytes after the 4-byte header.
            var programInfoLength = Math.Min(BinaryPrimitives.ReadUInt16BigEndian(payload.Slice(2)) & 0x3FF, payload.Length - 4);
            table.Descriptors = DescriptorParser.ParseDescriptors(payload.Slice(4, programInfoLength), standard);
            payload = payload.Slice(4 + programInfoLength);

            // Each stream entry has a 5-byte header: stream type, 2 bytes for the PID and 2 for
            // the ES info length, followed by its descriptors. A remainder shorter than 5 bytes
            // ends the loop.
            while (payload.Length >= 5)
            {
                // Same 10-bit length and clamp as the program info length, here counted from the
                // 5-byte entry header.
                var esInfoLength = Math.Min(BinaryPrimitives.ReadUInt16BigEndian(payload.Slice(3)) & 0x3FF, payload.Length - 5);
                table.EsStreams.Add(new EsInfo
                {
                    StreamType = payload[0],
                    ElementaryPid = (ushort)(BinaryPrimitives.ReadUInt16BigEndian(payload.Slice(1)) & 0x1FFF),
                    Descriptors = DescriptorParser.ParseDescriptors(payload.Slice(5, esInfoLength), standard),
                });
                payload = payload.Slice(5 + esInfoLength);
            }

            logger.Debug("PMT of program {0} on PID {1}: {2} streams", table.ProgramNumber, Pid, table.EsStreams.Count);
            // The stage is reported only while no PMT has been stored yet, so only the first PMT
            // across all PIDs marks it.
            if (DecodingContext.ProgramMapTables.IsEmpty)
            {
                DecodingContext.ReportStartupStage(DecodingStartupStage.FirstPmtDecoded);
            }

            // Stored by PID, so a new version from this PID replaces the old one.
            DecodingContext.SetProgramMapTable(Pid, table);
        }

        protected override void HandleSection(Section section)
        {
        }
    }
}
