/*
 * Narrows a transport stream to one program. Packet groups pass through ProcessItem, which drops
 * every PID except the program's allowed elementary streams and PID 0x14, and puts a
 * single-program PAT and a trimmed PMT in place of the originals. Setup runs in TryFilterSetup,
 * from the constructor or from table-change events once OpenOutput subscribes. It resolves the
 * program's PMT PID and streams, and until it finishes, incoming packets are held and then
 * replayed ahead of the next group. When a video PID is known, output is held again until a video
 * packet marked as a split point. Results go to OutputHub, and completion waits for the hub to
 * finish.
 */
#nullable enable

using System;
using System.Collections.Generic;

using System.Linq;

using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;

using Emby.Media.Model.Containers;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;
using Emby.TV.Dtv.Model.Common.Enums;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Descriptors;
using Emby.TV.Dtv.Model.Options;
using Emby.TV.Dtv.Model.Options.Enums;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.Dtv.Model.Tables;
using Emby.TV.Dtv.Model.Tables.ProgramAssociation;
using Emby.TV.Dtv.Model.Tables.ProgramMap;
using Emby.TV.TsProcessor.DataFlow.Base;
using Emby.TV.TsProcessor.DataFlow.Decoders;
using Emby.TV.TsProcessor.DataFlow.Output;
using Emby.TV.TsProcessor.Decoding;
using Emby.TV.TsProcessor.Decoding.TableWriters;
using Emby.TV.TsProcessor.Decoding.Video;

using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.TV.TsProcessor.DataFlow.Transforms
{
    /// <summary>
    /// Runs as a single-item dataflow transform. A failure reported by the linked OutputHub faults
    /// this block, and Completion is the flush-and-drain task from CompleteOutputAsync rather than
    /// the base block's own completion.
    /// </summary>
    public class ProgramFilterTransform : BaseTransformBlockSync<TsPacketGroup, TsPacketGroup>, IOutputBlock, IOutputBlockFailureSource
    {
        private readonly DecodingContext decodingContext;
        private readonly Task completion;
        private readonly ILogger logger;
        private readonly ProgramAssociationTableWriter patWriter;
        private readonly ProgramMapTableWriter pmtWriter;
        /// <summary>
        /// Per-program state written by setup and read while filtering: the PMT PID, the allowed
        /// PIDs, the replacement tables and the stream info.
        /// </summary>
        private readonly ProgramDecodingContext programDecodingContext;
        /// <summary>
        /// Program number from the options. A value of 0 lets setup take the PAT's only entry when
        /// the PAT lists exactly one program, and it skips the PMT program-number check.
        /// </summary>
        private readonly ushort programNumber;
        private readonly ProgramFilterOptions programFilterOptions;

        /// <summary>
        /// Guards the startup buffer and the switch of isFilterReady, so each group is either
        /// buffered or sees ready together with the whole buffer to replay.
        /// </summary>
        private readonly object filterSetupLock = new object();
        /// <summary>
        /// Packets received before setup finished, kept in arrival order and replayed ahead of the
        /// first group after setup.
        /// </summary>
        private readonly List<TsPacket> pendingFilterSetupPackets = new();
        /// <summary>
        /// Filtered output held until a video payload start carrying a split point; it is trimmed
        /// to begin at the latest video payload start.
        /// </summary>
        private readonly List<TsPacket> pendingInitialPackets = new();
        /// <summary>
        /// Both caps are 8 MiB of raw packet bytes. Going over the initial-output cap discards all
        /// held output, while going over the setup cap discards only the oldest packets.
        /// </summary>
        private const int MaxPendingInitialPacketBytes = 8 * 1024 * 1024;
        private const int MaxPendingFilterSetupPacketBytes = 8 * 1024 * 1024;

        private readonly TeletextDecoder? teleTextDecoder;
        /// <summary>
        /// Volatile so the event handler's early check reads the latest value; it is written under
        /// filterSetupLock.
        /// </summary>
        private volatile bool isFilterReady;
        private long pendingFilterSetupPacketBytes;
        /// <summary>
        /// Makes the discard warning appear once per instance.
        /// </summary>
        private bool hasLoggedFilterSetupBufferLimit;

        /// <summary>
        /// Set after the first group following setup has had a replacement PAT and PMT placed in
        /// front of it.
        /// </summary>
        private bool isResetSequenceSent;

        /// <summary>
        /// Version of the last replacement PAT, seeded from the source PAT and then advanced on
        /// each call to PreparePatReplacement.
        /// </summary>
        private byte patVersion;
        /// <summary>
        /// Teletext PID, which stays 0 until a teletext service is set up.
        /// </summary>
        private ushort teleTextPid;
        private VideoInfoDecoder? videoInfoDecoder;
        /// <summary>
        /// Set only when a video info decoder is created. With DecodeVideoInfo off it stays 0, so
        /// random-access buffering is skipped and PTS tracking falls back to the stream info.
        /// </summary>
        private ushort videoPid;
        private int objectIndex;

        private static int objectIndexCounter;
        /// <summary>
        /// Once true, BufferUntilInitialRandomAccessPoint returns groups untouched.
        /// </summary>
        private bool hasStartedOutputAtRandomAccessPoint;
        /// <summary>
        /// Last PTS and packet ID seen on the video PID before and after filtering, used only to
        /// report gaps.
        /// </summary>
        private ulong? lastInputVideoPts;
        private long lastInputVideoPacketId;
        private ulong? lastOutputVideoPts;
        private long lastOutputVideoPacketId;

        /// <summary>
        /// Builds the table writers and the output hub, registers this program's context, and wires
        /// failure and completion. It tries setup at once when a PAT and at least one PMT are
        /// already parsed; otherwise setup waits for table events that arrive after OpenOutput.
        /// </summary>
        public ProgramFilterTransform(IServiceRoot serviceRoot, DecodingContext decodingContext, ProgramDecodingContext programDecodingContext, ProgramFilterOptions programFilterOptions, List<IOutputBlock> initialOutputBlocks, ILogger logger)
            : base(serviceRoot, logger, DefaultFlowOptions, decodingContext.CancellationToken)
        {
            this.objectIndex = ++ProgramFilterTransform.objectIndexCounter;

            this.patWriter = new ProgramAssociationTableWriter(decodingContext);
            this.pmtWriter = new ProgramMapTableWriter(decodingContext);

            this.decodingContext = decodingContext;
            this.programFilterOptions = programFilterOptions;
            this.logger = logger;
            this.programNumber = programFilterOptions.ProgramFilterProgramNumber;

            this.OutputHub = new OutputHubBlock(this.decodingContext, initialOutputBlocks);
            this.programDecodingContext = programDecodingContext;

            // Removing before adding replaces any context already registered for this program
            // number instead of throwing on a duplicate key.
            this.decodingContext.ProgramContexts.Remove(this.programNumber);
            this.decodingContext.ProgramContexts.Add(this.programNumber, this.programDecodingContext);

            this.LinkTo(this.OutputHub, new DataflowLinkOptions());
            // A hub failure faults this block with the exception the hub reports.
            this.OutputHub.Failure.ContinueWith(
                task => this.Fault(task.Result),
                CancellationToken.None,
                TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default);
            // Started here so that Completion covers flushing held packets and the hub's own
            // completion.
            this.completion = this.CompleteOutputAsync();

            // The teletext decoder exists only when either teletext option is set; setup links it
            // to a PID later.
            if (this.programFilterOptions.DecodeTeletext || this.programFilterOptions.DecodeTeletextSubtitles)
            {
                this.teleTextDecoder = new TeletextDecoder(this.decodingContext, this.ServiceRoot, logger, this.programNumber);
            }

            if (decodingContext.ProgramAssociationTable != null)
            {
                if (decodingContext.ProgramMapTables?.Count > 0)
                {
                    this.TryFilterSetup();
                }
            }
        }

        /// <summary>
        /// Returns a new options object on each read. Items are processed one at a time and in
        /// order, and senders wait once 50 groups are queued.
        /// </summary>
        public static ExecutionDataflowBlockOptions DefaultFlowOptions
        {
            get => new()
            {
                SingleProducerConstrained = true,
                EnsureOrdered = true,
                MaxDegreeOfParallelism = 1,
                BoundedCapacity = 50
            };
        }

        public Task Completion => this.completion;

        Task IDataflowBlock.Completion => this.completion;

        Task<Exception?> IOutputBlockFailureSource.Failure => this.OutputHub.Failure;

        public bool IsOpen { get; private set; }

        public OutputHubBlock OutputHub { get; }

        public long PacketCount { get; private set; }

        /// <summary>
        /// Runs after the base block completes. It flushes the video decoder, sends whatever
        /// startup output the final random-access check releases, and then completes the hub. Any
        /// failure faults the hub, but the hub is still awaited, and the first exception, from this
        /// block or from the hub, is rethrown with its original stack.
        /// </summary>
        private async Task CompleteOutputAsync()
        {
            Exception? failure = null;
            try
            {
                await base.Completion.ConfigureAwait(false);
                this.decodingContext.CancellationToken.ThrowIfCancellationRequested();
                this.videoInfoDecoder?.FinishInput();
                // An empty group with finalizeInput set makes the held output be checked once
                // more. If no split point is found there, the held output is dropped and nothing
                // is sent.
                var pendingOutput = this.BufferUntilInitialRandomAccessPoint(new TsPacketGroup(0), true);
                if (pendingOutput.Count > 0
                    && !await DataflowBlock.SendAsync<TsPacketGroup>(
                        this.OutputHub,
                        pendingOutput,
                        this.decodingContext.CancellationToken).ConfigureAwait(false))
                {
                    // A declined send is reported as the hub's own failure when it has one, and
                    // otherwise as a new exception.
                    throw this.OutputHub.Failure.IsCompleted
                        ? this.OutputHub.Failure.Result!
                        : new InvalidOperationException("The output hub declined the final startup packets.");
                }
                this.OutputHub.Complete();
            }
            catch (Exception exception)
            {
                failure = exception;
                this.OutputHub.Fault(exception);
            }

            try
            {
                await this.OutputHub.Completion.ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                // Keeps the earlier failure, so a hub fault caused by it does not replace it.
                failure ??= exception;
            }

            if (failure is not null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        /// <summary>
        /// Unsubscribes from table changes first, then drops packets waiting for setup, finishes
        /// and releases the video info decoder, and closes the hub.
        /// </summary>
        public void CloseOutput()
        {
            this.decodingContext.InfoChangeAdapter.TableChangeDetected -= this.InfoChangeAdapter_TableChangeDetected;
            lock (this.filterSetupLock)
            {
                this.pendingFilterSetupPackets.Clear();
                this.pendingFilterSetupPacketBytes = 0;
            }
            this.videoInfoDecoder?.Complete();
            this.videoInfoDecoder = null;
            this.OutputHub.CloseOutput();
            this.IsOpen = false;
        }

        /// <summary>
        /// After this subscription, setup that did not finish in the constructor is driven by table
        /// changes.
        /// </summary>
        public void OpenOutput()
        {
            this.OutputHub.OpenOutput();
            this.decodingContext.InfoChangeAdapter.TableChangeDetected += this.InfoChangeAdapter_TableChangeDetected;
            this.IsOpen = true;
        }

        bool hasLoggedFirstProcessItem;
        /// <summary>
        /// While setup is pending, buffers everything and returns an empty group. After setup,
        /// joins any buffered packets with the new group, filters by PID, feeds the video and
        /// teletext decoders, and passes the result through the random-access buffer.
        /// </summary>
        protected override TsPacketGroup ProcessItem(TsPacketGroup packets)
        {
            if (!hasLoggedFirstProcessItem)
            {
                hasLoggedFirstProcessItem = true;
                logger.Info("ProgramFilterTransform.ProcessItem - first call");
            }

            // Input PTS is tracked before any buffering, so gaps are measured on what arrived
            // rather than on what is emitted.
            this.ObserveVideoPts(packets, ref this.lastInputVideoPts, ref this.lastInputVideoPacketId, "input");
            TsPacketGroup sourcePackets;
            lock (this.filterSetupLock)
            {
                if (!this.isFilterReady)
                {
                    foreach (var packet in packets)
                    {
                        this.pendingFilterSetupPackets.Add(packet);
                        this.pendingFilterSetupPacketBytes += packet.RawData.Length;
                    }

                    // Trims oldest-first until the total is back under the cap. For example, with
                    // 188-byte packets, being 376 bytes over the limit removes the two oldest
                    // packets.
                    if (this.pendingFilterSetupPacketBytes > MaxPendingFilterSetupPacketBytes)
                    {
                        var removeCount = 0;
                        while (this.pendingFilterSetupPacketBytes > MaxPendingFilterSetupPacketBytes
                            && removeCount < this.pendingFilterSetupPackets.Count)
                        {
                            this.pendingFilterSetupPacketBytes -= this.pendingFilterSetupPackets[removeCount].RawData.Length;
                            removeCount++;
                        }

                        if (removeCount > 0)
                        {
                            this.pendingFilterSetupPackets.RemoveRange(0, removeCount);
                            if (!this.hasLoggedFilterSetupBufferLimit)
                            {
                                this.hasLoggedFilterSetupBufferLimit = true;
                                logger.Warn(
                                    "ProgramFilter: Startup packet buffer exceeded {0} bytes before PAT/PMT setup; oldest packets are being discarded.",
                                    MaxPendingFilterSetupPacketBytes);
                            }
                        }
                    }

                    // Nothing is emitted while waiting; the held packets leave on the first call
                    // after isFilterReady turns true.
                    return new TsPacketGroup(0);
                }

                if (this.pendingFilterSetupPackets.Count == 0)
                {
                    sourcePackets = packets;
                }
                else
                {
                    // Buffered packets come first, which keeps arrival order, and the buffer is
                    // emptied inside the same lock that checked readiness.
                    sourcePackets = new TsPacketGroup(this.pendingFilterSetupPackets.Count + packets.Count);
                    foreach (var packet in this.pendingFilterSetupPackets)
                    {
                        sourcePackets.Add(packet);
                    }
                    sourcePackets.AddRange(packets);

                    logger.Info("ProgramFilter: Replaying {0} buffered startup packets ({1} bytes) after PAT/PMT setup.", this.pendingFilterSetupPackets.Count, this.pendingFilterSetupPacketBytes);
                    this.pendingFilterSetupPackets.Clear();
                    this.pendingFilterSetupPacketBytes = 0;
                }
            }
            var outPackets = new TsPacketGroup(sourcePackets.Count);
            // The first output after setup starts with a replacement PAT and PMT, even when the
            // input group holds neither table.
            if (!this.isResetSequenceSent)
            {
                //add fake PAT
                var patPackets = this.patWriter.CreatePackets(this.programDecodingContext.ReplacementPat!);
                outPackets.AddRange(patPackets);

                var pmtPackets = this.pmtWriter.CreatePackets(this.programDecodingContext.ReplacementPmt!);
                outPackets.AddRange(pmtPackets);

                this.isResetSequenceSent = true;
            }

            for (var packetIndex = 0; packetIndex < sourcePackets.Count; packetIndex++)
            {
                var packet = sourcePackets[packetIndex];
                var pid = packet.Pid;
                // This branch does not copy the original PAT packet. Each PAT packet that starts a
                // section adds one freshly written replacement PAT.
                if (pid == 0)
                {
                    //Replace PAT with alternative program and stream info
                    if (packet.PayloadUnitStartIndicator && this.programDecodingContext.ReplacementPat != null)
                    {
                        var patPackets = this.patWriter.CreatePackets(this.programDecodingContext.ReplacementPat);
                        outPackets.AddRange(patPackets);
                    }
                }
                else if (pid == 0x14)
                {
                    outPackets.Add(packet);
                }

                // This check runs for every packet, including those on PID 0 and 0x14. Original
                // PMT packets are not copied here; a replacement PMT is written at each section
                // start. Other packets pass only if their PID is in AllowedPesPids.
                if (packet.Pid == this.programDecodingContext.ProgramPmtPid)
                {
                    if (packet.PayloadUnitStartIndicator && this.programDecodingContext.ReplacementPmt != null)
                    {
                        var pmtPackets = this.pmtWriter.CreatePackets(this.programDecodingContext.ReplacementPmt);
                        outPackets.AddRange(pmtPackets);
                    }
                }
                else if (this.programDecodingContext.AllowedPesPids.Contains(packet.Pid))
                {
                    outPackets.Add(packet);
                }

                if (!this.hasLoggedFirstVideoPacket
                    && this.videoPid != 0
                    && packet.Pid == this.videoPid)
                {
                    this.hasLoggedFirstVideoPacket = true;
                    logger.Info(
                        "ProgramFilter first video PID packet: programNumber={0}, pid={1}, payloadUnitStart={2}, hasPesHeader={3}.",
                        this.programDecodingContext.ProgramNumber,
                        packet.Pid,
                        packet.PayloadUnitStartIndicator,
                        packet.PesHeader.HasValue);
                }

                // The decoder gets the whole source group and the packet's index, not just the
                // packet.
                if (packet.Pid == this.videoPid && this.videoInfoDecoder != null)
                {
                    this.videoInfoDecoder.ProcessItemInternal(packet, sourcePackets, packetIndex);
                }

                // Teletext packets are decoded here, separately from whether they are forwarded.
                if (packet.Pid == this.teleTextPid && this.teleTextDecoder != null)
                {
                    this.teleTextDecoder.ProcessItemInternal(packet);
                }
            }

            // Counts filtered packets, including inserted tables, before any are held back for the
            // random-access point.
            this.PacketCount += outPackets.Count;
            this.ObserveVideoPts(outPackets, ref this.lastOutputVideoPts, ref this.lastOutputVideoPacketId, "output");
            return this.BufferUntilInitialRandomAccessPoint(outPackets);
        }

        /// <summary>
        /// Returns its input unchanged once output has started, when no video PID is set, or for an
        /// empty group outside finalization. Otherwise it appends to the held output and looks for
        /// a video payload start that has a VideoSplitPoint. If one is found, it emits a
        /// replacement PAT and PMT followed by the packets from that point on, discards the earlier
        /// ones, and passes everything through from then on.
        /// </summary>
        private TsPacketGroup BufferUntilInitialRandomAccessPoint(TsPacketGroup filteredPackets, bool finalizeInput = false)
        {
            if (this.hasStartedOutputAtRandomAccessPoint || this.videoPid == 0 || (filteredPackets.Count == 0 && !finalizeInput))
            {
                return filteredPackets;
            }

            this.pendingInitialPackets.AddRange(filteredPackets);

            var randomAccessStart = -1;
            // When no payload start carries a split point, randomAccessStart ends as the index of
            // the last video payload start seen.
            for (var packetIndex = 0; packetIndex < this.pendingInitialPackets.Count; packetIndex++)
            {
                var packet = this.pendingInitialPackets[packetIndex];
                if (packet.Pid != this.videoPid || !packet.PayloadUnitStartIndicator)
                {
                    continue;
                }

                randomAccessStart = packetIndex;
                if (packet.VideoSplitPoint is not null)
                {
                    var output = new TsPacketGroup(this.pendingInitialPackets.Count - packetIndex);
                    output.AddRange(this.patWriter.CreatePackets(this.programDecodingContext.ReplacementPat!));
                    output.AddRange(this.pmtWriter.CreatePackets(this.programDecodingContext.ReplacementPmt!));
                    for (var outputIndex = packetIndex; outputIndex < this.pendingInitialPackets.Count; outputIndex++)
                    {
                        output.Add(this.pendingInitialPackets[outputIndex]);
                    }
                    this.pendingInitialPackets.Clear();
                    this.hasStartedOutputAtRandomAccessPoint = true;
                    return output;
                }
            }

            // Drops everything before the latest video payload start. Example: held [PAT, V*, A,
            // V*, A] with no split point gives randomAccessStart 3 and leaves [V*, A].
            if (randomAccessStart > 0)
            {
                this.pendingInitialPackets.RemoveRange(0, randomAccessStart);
            }

            long pendingBytes = 0;
            foreach (var packet in this.pendingInitialPackets)
            {
                pendingBytes += packet.RawData.Length;
            }

            // Held output above the cap is discarded as a whole, and collection restarts with the
            // next group.
            if (pendingBytes > MaxPendingInitialPacketBytes)
            {
                this.pendingInitialPackets.Clear();
            }

            // At end of input, held output without a split point is discarded and an empty group
            // is returned.
            if (finalizeInput)
            {
                this.pendingInitialPackets.Clear();
            }

            return new TsPacketGroup(0);
        }

        /// <summary>
        /// Warns about forward PTS jumps of two seconds or more on video payload starts that carry
        /// a PTS. Two seconds is 180000 ticks of the 90 kHz clock; values are shown in seconds by
        /// dividing by 90000. lastPts moves only to values that count as later, so a backward step
        /// is ignored and the next value is compared with the last accepted one.
        /// </summary>
        private void ObserveVideoPts(TsPacketGroup packets, ref ulong? lastPts, ref long lastPacketId, string direction)
        {
            var videoPid = this.videoPid;
            // Without a set video PID, the PID from the stream info is parsed instead; if it is
            // absent or not numeric, nothing is tracked.
            if (videoPid == 0)
            {
                var mediaVideoPid = this.programDecodingContext.VideoStreamInfo?.Pid ?? this.programDecodingContext.ProgramStreams?.VideoStream0?.Pid;
                if (!ushort.TryParse(mediaVideoPid, out videoPid))
                {
                    return;
                }
            }

            foreach (var packet in packets)
            {
                if (packet.Pid != videoPid || !packet.PayloadUnitStartIndicator)
                {
                    continue;
                }

                if (packet.PesHeader is not { HasPts: true } header)
                {
                    continue;
                }

                var pts = header.Pts;
                // An equal PTS counts as later, with a delta of 0, so it only updates the stored
                // packet ID.
                if (lastPts is { } previousPts && IsPtsAfter(pts, previousPts))
                {
                    var delta = GetForwardPtsDelta(pts, previousPts);
                    if (delta >= 180000UL)
                    {
                        this.logger.Warn(
                            "ProgramFilterTransform video PTS gap at {0}: {1:F3}s between packet {2} ({3:F3}s) and packet {4} ({5:F3}s).",
                            direction,
                            delta / 90000d,
                            lastPacketId,
                            previousPts / 90000d,
                            packet.ID,
                            pts / 90000d);
                    }
                    lastPts = pts;
                    lastPacketId = packet.ID;
                }
                else if (lastPts is null)
                {
                    lastPts = pts;
                    lastPacketId = packet.ID;
                }
            }
        }

        /// <summary>
        /// Forward distance from reference to candidate on the 33-bit PTS clock. Example: reference
        /// 2^33 − 1000 and candidate 500 give 1000 + 500 = 1500.
        /// </summary>
        private static ulong GetForwardPtsDelta(ulong candidate, ulong reference)
        {
            const ulong modulo = 1UL << 33;
            return candidate >= reference ? candidate - reference : modulo - reference + candidate;
        }

        /// <summary>
        /// Counts candidate as later when the forward distance is under half of the 2^33 range.
        /// Example: for candidate 500 and reference 2^33 − 1000, reference − candidate is 2^33 −
        /// 1500, which is more than 2^32, so the result is true.
        /// </summary>
        private static bool IsPtsAfter(ulong candidate, ulong reference)
        {
            const ulong modulo = 1UL << 33;
            const ulong maxHalf = modulo / 2;
            return candidate >= reference
                ? candidate - reference < maxHalf
                : reference - candidate > maxHalf;
        }

        private bool hasLoggedFirstVideoPacket;
        /// <summary>
        /// Logs the PAT and PMT table state for diagnosis. Then, only while setup is pending, it
        /// retries setup on any PAT change, or on a PMT change for this program's PMT PID once that
        /// PID is known.
        /// </summary>
        private void InfoChangeAdapter_TableChangeDetected(object? sender, TableChangedEventArgs eventArgs)
        {
            logger.Info("ProgramFilterTransform.TableChange: " + eventArgs.Message);
            if ((byte)eventArgs.TableId == 0 || eventArgs.TableId == TableId.PMT)
            {
                var patProgramPmtMap = this.decodingContext.ProgramAssociationTable?
                    .PidProgramNumberMap
                    .Select(entry => entry.Value + ":" + entry.Key);
                var pmtPids = this.decodingContext.ProgramMapTables.Keys.OrderBy(pid => pid);
                this.logger.Debug(
                    "ProgramFilter table state: tableId={0}, tablePid={1}, configuredProgramNumber={2}, contextProgramNumber={3}, configuredPmtPid={4}, isFilterReady={5}, PAT program:PMT pairs=[{6}], parsedPmtPids=[{7}].",
                    eventArgs.TableId,
                    eventArgs.TablePid,
                    this.programNumber,
                    this.programDecodingContext.ProgramNumber,
                    this.programDecodingContext.ProgramPmtPid,
                    this.isFilterReady,
                    string.Join(",", patProgramPmtMap ?? Enumerable.Empty<string>()),
                    string.Join(",", pmtPids));
            }
            if (this.isFilterReady)
            {
                return;
            }
            switch (eventArgs.TableId)
            {
                case TableId.PAT:
                    this.TryFilterSetup();
                    break;
                case TableId.PMT:
                    // PMT events for other PIDs, or those arriving before the PAT has supplied a
                    // PMT PID, are ignored.
                    if (this.programDecodingContext.ProgramPmtPid != 0 && eventArgs.TablePid == this.programDecodingContext.ProgramPmtPid)
                    {
                        if (this.videoInfoDecoder != null)
                        {
                            // An existing video decoder is told to parse video info again before
                            // setup is retried.
                            this.videoInfoDecoder.NeedParseVideoInfo = true;
                        }
                        this.TryFilterSetup();
                    }

                    break;
            }
        }

        /// <summary>
        /// Builds a PAT with one entry that maps the chosen PMT PID to its program number. The
        /// version comes from the source PAT only the first time and is incremented on every call,
        /// wrapping from 255 to 0. For example, source version 3 gives 4, and the next call gives
        /// 5.
        /// </summary>
        private void PreparePatReplacement(KeyValuePair<ushort, ushort> patEntry)
        {
            var pat = this.decodingContext.ProgramAssociationTable!;

            if (this.programDecodingContext.ReplacementPat == null)
            {
                this.patVersion = pat.VersionNumber;
            }

            if (this.patVersion == 255)
            {
                this.patVersion = 0;
            }
            else
            {
                this.patVersion++;
            }

            this.programDecodingContext.ReplacementPat = new ProgramAssociationTable
            {
                Pid = pat.Pid,
                IsCurrent = true,
                SectionNumber = 1,
                LastSectionNumber = 1,
                TransportStreamId = pat.TransportStreamId,
                TableIdExtension = pat.TransportStreamId,
                TableId = pat.TableId,
                VersionNumber = this.patVersion
            };

            this.programDecodingContext.ReplacementPat.PidProgramNumberMap.Add(patEntry.Key, patEntry.Value);
        }

        /// <summary>
        /// Leaves the replacement PMT as it is unless the PMT PID and the allowed PIDs are known
        /// and the source PMT has been parsed. It works on a clone, sets the PCR PID to the video
        /// PID when one is set, and removes elementary streams outside AllowedPesPids.
        /// </summary>
        private void PreparePmtReplacement()
        {
            if (this.programDecodingContext.AllowedPesPids.Count == 0 || this.programDecodingContext.ProgramPmtPid == 0)
            {
                return;
            }

            if (this.decodingContext.ProgramMapTables.TryGetValue(this.programDecodingContext.ProgramPmtPid, out var serviceProgramMapTable))
            {
                var table = (ProgramMapTable)serviceProgramMapTable.Clone();
                if (this.videoPid != 0)
                {
                    table.PcrPid = this.videoPid;
                }
                table.EsStreams.RemoveAll(e => !this.programDecodingContext.AllowedPesPids.Contains(e.ElementaryPid));

                this.programDecodingContext.ReplacementPmt = table;
            }
        }

        /// <summary>
        /// Works in two resumable steps. First it resolves the PMT PID from the PAT. Then, once
        /// that PMT is parsed, it chooses streams, sets up decoders and replacement tables, and
        /// marks the filter ready. A missing PAT entry, a missing PMT or a program-number mismatch
        /// returns without marking ready, so a later table event can retry.
        /// </summary>
        private void TryFilterSetup()
        {
            if (this.isFilterReady)
            {
                return;
            }

            if (this.programDecodingContext.ProgramPmtPid == 0)
            {
                var patEntries = this.decodingContext.ProgramAssociationTable!
                    .PidProgramNumberMap
                    .Where(e => e.Value == this.programNumber)
                    .ToList();
                // For program number 0 with no exact match, falls back to the PAT's only entry
                // when it lists exactly one program.
                if (!patEntries.Any() && this.programNumber == 0 && this.decodingContext.ProgramAssociationTable.PidProgramNumberMap.Count == 1)
                {
                    patEntries = this.decodingContext.ProgramAssociationTable.PidProgramNumberMap.ToList();
                }
                if (!patEntries.Any())
                {
                    this.logger.Error("ProgramFilter: Could not find PAT entry for ProgramNumber: {0}", this.programNumber);
                    return;
                }

                this.decodingContext.ReportStartupStage(DecodingStartupStage.ProgramReceiverGotPmtPidFromPat, this.programNumber);

                // When several entries match, the first is used; its key is the PMT PID.
                var patEntry = patEntries.First();
                this.programDecodingContext.ProgramPmtPid = patEntry.Key;
                this.PreparePatReplacement(patEntry);
            }

            if (this.programDecodingContext.ProgramPmtPid != 0)
            {
                if (this.decodingContext.ProgramMapTables.TryGetValue(this.programDecodingContext.ProgramPmtPid, out var serviceProgramMapTable))
                {
                    // Program number 0 accepts whatever program the PMT describes.
                    if (serviceProgramMapTable.ProgramNumber != this.programNumber && this.programNumber != 0)
                    {
                        logger.Error("ProgramFilter: Found PMT table has incorrect ProgramNumber: {0}, expected: {1}", serviceProgramMapTable.ProgramNumber, this.programNumber);
                        return;
                    }

                    this.decodingContext.ReportStartupStage(DecodingStartupStage.ProgramReceiverGotPmt, this.programNumber);

                    var streaminfoBuilder = new StreamInfomationBuilder(this.decodingContext);
                    var mediaStreams = streaminfoBuilder.BuildStreamInfo(serviceProgramMapTable);
                    var allowedStreams = new List<StreamBase>();
                    ushort? selectedAudioPid = null;
                    // FirstAc3Stream picks the first AC-3 audio track whose PID parses. If there
                    // is none, selectedAudioPid stays null and every audio track is kept.
                    if (this.programFilterOptions.AudioStreamSelection == AudioStreamSelectionMode.FirstAc3Stream)
                    {
                        foreach (var allStream in mediaStreams.Streams)
                        {
                            if (allStream is AudioStream mediaAudioStream
                                && ushort.TryParse(allStream.Pid, out var audioPid)
                                && mediaAudioStream.AudioCodec == AudioMediaTypes.ac3)
                            {
                                selectedAudioPid = audioPid;
                                break;
                            }
                        }
                    }

                    // FirstTwoChannelStream takes the first track with at most two channels, then
                    // AudioStream0. If neither exists, every audio track is kept, as in any other
                    // mode.
                    if (selectedAudioPid is null && this.programFilterOptions.AudioStreamSelection == AudioStreamSelectionMode.FirstTwoChannelStream)
                    {
                        foreach (var allStream in mediaStreams.Streams)
                        {
                            if (allStream is AudioStream mediaAudioStream
                                && ushort.TryParse(allStream.Pid, out var audioPid)
                                && mediaAudioStream.Channels <= 2)
                            {
                                selectedAudioPid = audioPid;
                                break;
                            }
                        }
                    }

                    if (selectedAudioPid is null && this.programFilterOptions.AudioStreamSelection == AudioStreamSelectionMode.FirstTwoChannelStream && mediaStreams.AudioStream0 is { } defaultAudioStream)
                    {
                        selectedAudioPid = ushort.Parse(defaultAudioStream.Pid);
                    }

                    // In this loop, subtitle and non-audio streams are always allowed. Audio is
                    // allowed only when it is the selected PID or when no PID was selected. PIDs
                    // are parsed with ushort.Parse here.
                    foreach (var stream in mediaStreams.Streams)
                    {
                        var pid = ushort.Parse(stream.Pid);

                        if (stream.StreamType == MediaStreamType.Subtitle)
                        {
                            this.programDecodingContext.AllowedPesPids.Add(pid);
                            allowedStreams.Add(stream);
                        }
                        else if (stream is AudioStream audioStream)
                        {
                            if (selectedAudioPid is not null && selectedAudioPid != pid)
                            {
                                continue;
                            }

                            this.programDecodingContext.AllowedPesPids.Add(pid);
                            allowedStreams.Add(audioStream);
                        }
                        else
                        {
                            this.programDecodingContext.AllowedPesPids.Add(pid);
                            allowedStreams.Add(stream);
                        }
                    }

                    var teletextStream = mediaStreams.SubtitleStreams
                        .FirstOrDefault(e => e.SubtitleCodec == SubtitleMediaTypes.dvb_teletext);

                    // Teletext is set up once, and only when the decoder exists, the PMT has a DVB
                    // teletext stream and the decoder finds a service.
                    if (this.teleTextDecoder != null && this.teleTextPid == 0 && teletextStream != null)
                    {
                        if (this.teleTextDecoder.FindTeletextService(out var service, out var teleTextDescriptor))
                        {
                            var teltextPid = ushort.Parse(teletextStream.Pid);
                            this.teleTextDecoder.Setup(teleTextDescriptor, teltextPid);
                            this.teleTextPid = teltextPid;
                        }
                    }

                    // A video decoder and videoPid are set only when video info is requested and a
                    // parser exists for the first video stream's codec.
                    if (this.programFilterOptions.DecodeVideoInfo && this.videoInfoDecoder is null && this.videoPid == 0 && mediaStreams.VideoStream0 is not null)
                    {
                        var videoParser = VideoParserFactory.CreateVideoParser(mediaStreams.VideoStream0.VideoCodec);
                        if (videoParser is not null)
                        {
                            var streamPid = ushort.Parse(mediaStreams.VideoStream0.Pid);
                            this.videoPid = streamPid;
                            this.videoInfoDecoder = new VideoInfoDecoder(this.programDecodingContext, streamPid, serviceProgramMapTable.Pid, videoParser, this.ServiceRoot, this.logger);
                        }
                    }

                    // Without a video decoder, video info and embedded caption discovery are
                    // marked complete here.
                    if (this.videoInfoDecoder is null)
                    {
                        this.programDecodingContext.SetVideoInfoDiscoveryComplete();
                        this.programDecodingContext.SetEmbeddedCaptionDetectionComplete();
                    }

                    // Allowed streams are renumbered 0..n−1 in stream order, so the indexes skip
                    // any dropped audio tracks.
                    for (var streamIndex = 0; streamIndex < allowedStreams.Count; streamIndex++)
                    {
                        allowedStreams[streamIndex].Index = streamIndex;
                    }

                    this.programDecodingContext.ProgramStreams = new TvChannelStreams(allowedStreams, mediaStreams);
                    this.programDecodingContext.TeletextPid = this.teleTextPid;

                    // Runs after AllowedPesPids is filled, because the replacement PMT keeps only
                    // those PIDs.
                    this.PreparePmtReplacement();

                    this.logger.Info(
                        "ProgramFilter setup complete: requestedProgramNumber={0}, pmtPid={1}, videoPid={2}, videoCodec={3}, decodeVideoInfo={4}, videoInfoDecoderCreated={5}, allowedPesPids=[{6}].",
                        this.programNumber,
                        this.programDecodingContext.ProgramPmtPid,
                        mediaStreams.VideoStream0?.Pid ?? "<none>",
                        mediaStreams.VideoStream0 == null ? "<none>" : mediaStreams.VideoStream0.VideoCodec.ToString(),
                        this.programFilterOptions.DecodeVideoInfo,
                        this.videoInfoDecoder != null,
                        string.Join(",", this.programDecodingContext.AllowedPesPids));

                    // Set under the lock, so ProcessItem either buffers a group or sees ready and
                    // replays the whole buffer; no packet is left behind in between.
                    lock (this.filterSetupLock)
                    {
                        this.isFilterReady = true;
                    }
                }
            }
        }
    }
}
