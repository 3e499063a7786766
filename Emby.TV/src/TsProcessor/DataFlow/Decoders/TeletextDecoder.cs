/*
 * Rebuilds each teletext PES unit from its packets and splits it into data units. These go to the
 * per-magazine page builders and are also raised in batches through PacketsReady. A unit is
 * decoded only when the next unit start arrives, so the last unit stays buffered until then.
 * FindTeletextService and Setup expose the descriptor and PID for callers; packet handling does
 * not read them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks.Dataflow;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Descriptors;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Teletext;
using Emby.TV.TsProcessor.DataFlow.Base;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.TV.TsProcessor.DataFlow.Decoders
{
    /// <summary>
    /// Reads the teletext PID of one program: each PES unit is split into its teletext data units
    /// (EN 300 472), which go to the magazines; finished pages are raised as PageReady.
    /// </summary>
    public class TeletextDecoder : BaseActionBlockSync<TsPacket>
    {
        private readonly DecodingContext decodingContext;
        private readonly ushort programNumber;
        private readonly List<byte> pesData = new List<byte>();
        /// <summary>
        /// Slots 1 to 8 hold magazines and slot 0 stays null, so a packet's Magazine value is used
        /// directly as the index.
        /// </summary>
        private readonly TeletextMagazine[] magazines = new TeletextMagazine[9];
        /// <summary>
        /// Last PTS seen; it carries over to units whose PES header has no PTS.
        /// </summary>
        private ulong pts;

        public TeletextDecoder(DecodingContext decodingContext, IServiceRoot serviceRoot, ILogger logger, ushort programNumber)
            : base(new ExecutionDataflowBlockOptions { SingleProducerConstrained = true, EnsureOrdered = true, MaxDegreeOfParallelism = 1 }, serviceRoot, logger)
        {
            this.decodingContext = decodingContext;
            this.programNumber = programNumber;
            for (var i = 1; i < magazines.Length; i++)
            {
                magazines[i] = new TeletextMagazine(i);
                // Re-raised with this decoder as the sender, so subscribers do not need the
                // magazine objects.
                magazines[i].PageReady += (s, e) => PageReady?.Invoke(this, e);
            }
        }

        public event EventHandler<TeletextPageReadyEventArgs> PageReady;

        public event EventHandler<TeletextPacketsReadyEventArgs> PacketsReady;

        public ushort TeletextPid { get; private set; }

        public TeletextDescriptor TeletextDescriptor { get; private set; }

        /// <summary>Finds the program's service descriptor (from the SDT, may be absent) and its teletext descriptor.</summary>
        public bool FindTeletextService(out ServiceDescriptor service, out TeletextDescriptor teletextDescriptor)
        {
            // A program number of 0 means no particular program: the service lookup gets null, and
            // the descriptor lookup uses the selected PMT's program.
            service = decodingContext.GetServiceDescriptorForProgramNumber(programNumber == 0 ? null : programNumber);
            teletextDescriptor = decodingContext.GetDescriptorForProgramNumberByTag<TeletextDescriptor>(
                programNumber == 0 ? decodingContext.GetSelectedPmt()?.ProgramNumber : programNumber, 0x06, 0x56);
            return teletextDescriptor != null;
        }

        public void Setup(TeletextDescriptor teletextDescriptor, ushort teletextPid)
        {
            TeletextDescriptor = teletextDescriptor;
            TeletextPid = teletextPid;
        }

        /// <summary>
        /// A unit start first flushes the unit already collected, so packets must arrive in order
        /// for this PID.
        /// </summary>
        public void ProcessItemInternal(TsPacket tsPacket)
        {
            if (tsPacket.PayloadUnitStartIndicator)
            {
                DecodePes();
                // Only a start packet with a parsed PES header begins a new unit; otherwise the
                // buffer stays empty and continuation packets are dropped until the next good
                // start.
                if (tsPacket.PesHeader is { } header)
                {
                    pts = header.HasPts ? header.Pts : pts;
                    pesData.AddRange(tsPacket.PayloadSpan);
                }
            }
            else if (pesData.Count > 0)
            {
                pesData.AddRange(tsPacket.PayloadSpan);
            }
        }

        protected override void ProcessItem(TsPacket item) => ProcessItemInternal(item);

        private void DecodePes()
        {
            if (pesData.Count == 0)
            {
                return;
            }

            // The buffer is cleared before any check, so a rejected unit never leaks into the next
            // one.
            var data = pesData.ToArray();
            pesData.Clear();

            // data_identifier 0x10 to 0x1F, then data units: id, length, body.
            if (data[0] < 0x10 || data[0] > 0x1F)
            {
                return;
            }

            var packets = new List<TeletextPacket>();
            // Each data unit is an id byte, a length byte and its body. For example, a unit at i =
            // 1 with length 0x2C moves i to 47. The loop stops when the header or the body would
            // run past the end.
            for (var i = 1; i + 2 <= data.Length && i + 2 + data[i + 1] <= data.Length; i += 2 + data[i + 1])
            {
                // Only data unit ids 0x02 and 0x03 whose length byte is 0x2C are taken; other
                // units are stepped over by their length.
                if ((data[i] == 0x02 || data[i] == 0x03) && data[i + 1] == 0x2C)
                {
                    // Copied out, so each packet owns its bytes; it carries the PTS of the unit it
                    // came from.
                    var packet = new TeletextPacket(data.AsSpan(i, TeletextPacket.DataUnitLength).ToArray(), pts);
                    packets.Add(packet);
                    magazines[packet.Magazine].AddPacket(packet);
                }
            }

            if (packets.Count > 0)
            {
                // Raised at most once per PES unit, and only when the unit held teletext packets.
                PacketsReady?.Invoke(this, new TeletextPacketsReadyEventArgs(packets));
            }
        }
    }
}
