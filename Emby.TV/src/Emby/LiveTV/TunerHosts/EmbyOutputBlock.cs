/*
 * Cuts a live MPEG transport stream into numbered HLS segment files and reports each file's start
 * and completion through two callbacks. OpenOutput resets the state, then ProcessItemCore walks
 * each packet group. It watches PCR discontinuity flags and video PTS, asks the GOP tracker
 * whether to cut, and opens a new segment headed by fresh PAT and PMT packets. The previous
 * segment stays open just long enough to receive the tails of PES packets begun before the cut.
 * Segment durations and wall-clock starts are derived from PTS deltas and chained from one segment
 * to the next, and CloseOutput completes whatever segments are still open.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Emby.Media.Model.Containers;
using Emby.Media.Model.Types;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.TsProcessor.DataFlow.Output;
using Emby.TV.TsProcessor.DataFlow.Output.Hls;
using MediaBrowser.Controller.Library;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.System;
using ILogger = MediaBrowser.Model.Logging.ILogger;
using Emby.TV.TsProcessor.Decoding.TableWriters;
using Emby.TV.TsProcessor.DataFlow.Output.Utils;

namespace Emby.LiveTV.TunerHosts
{
    /// <summary>
    /// Keeps at most two segment writers open: the current one receiving new packets and the
    /// previous one still collecting PES continuation packets. Only the discontinuity request flag
    /// is accessed through Interlocked; all other state is read and written by ProcessItemCore and
    /// the open and close methods without locking.
    /// </summary>
    public class EmbyOutputBlock : BaseOutputBlock, IOutputBlock, IDisposable
    {
        /// <summary>
        /// Number of packets after a cut that the previous segment may wait for PES tails before it
        /// is closed anyway; 4096 packets of 188 bytes is 770,048 bytes of stream.
        /// </summary>
        private const int CloseSegmentCountDownStart = 4096;

        /// <summary>
        /// The decoding context.
        /// </summary>
        private readonly DecodingContext decodingContext;

        /// <summary>
        /// The target file name.
        /// </summary>
        private readonly string targetFileName;

        /// <summary>
        /// The current segment.
        /// </summary>
        private SegmentWriter currentSegment;

        /// <summary>
        /// The previous segment.
        /// </summary>
        private SegmentWriter previousSegment;

        /// <summary>
        /// Counts media packets written to either segment; PAT and PMT packets injected at cuts and
        /// packets dropped in discard mode are not counted.
        /// </summary>
        private long packetCount;

        private readonly IFileSystem fileSystem;

        /// <summary>
        /// Target segment length. It is also the initial Duration of each new segment until the
        /// next cut measures it, and its whole seconds are passed to the GOP tracker.
        /// </summary>
        private TimeSpan SegmentDuration;
        /// <summary>
        /// Invoked after a new segment file is created and before its PAT and PMT are written.
        /// </summary>
        private Action<SegmentedStreamSegmentInfo> OnSegmentFileStarted;

        /// <summary>
        /// Invoked after a segment writer is closed, with ByteLength and the final Duration already
        /// filled in.
        /// </summary>
        private Action<SegmentedStreamSegmentInfo> OnSegmentFileCompleted;

        /// <summary>
        /// Decides cut points; a new instance is created on every OpenOutput.
        /// </summary>
        private HlsGopTracker gopTracker;
        /// <summary>
        /// Carried into the IsDiscontinuity flag of the next created segment, then cleared.
        /// </summary>
        private bool pendingDiscontinuity;
        /// <summary>
        /// Set to 1 by RequestSourceDiscontinuity and consumed atomically by the packet loop.
        /// </summary>
        private int sourceDiscontinuityRequested;
        /// <summary>
        /// Set after a video PTS regression. While it is true, incoming packets are dropped until
        /// the next cut, and that cut is forced to be a discontinuity.
        /// </summary>
        private bool discardPacketsUntilDiscontinuityCut;
        /// <summary>
        /// Last accepted video PTS across all segments, used only for regression and gap detection,
        /// not for durations.
        /// </summary>
        private ulong? lastObservedVideoPts;
        private long lastObservedVideoPacketId;
        /// <summary>
        /// These counters feed the warning logged when discard mode ends.
        /// </summary>
        private long discardedPacketCount;
        private long firstDiscardedPacketId;
        private long lastDiscardedPacketId;

        /// <summary>
        /// The program decoding context.
        /// </summary>
        private readonly ProgramDecodingContext programDecodingContext;

        /// <summary>
        /// The PAT writer.
        /// </summary>
        private readonly ProgramAssociationTableWriter patWriter;

        /// <summary>
        /// The PMT writer.
        /// </summary>
        private readonly ProgramMapTableWriter pmtWriter;

        /// <summary>
        /// Every packet is passed through it before being written to a segment. It is created with
        /// PID 0, the standard PAT PID; PMT PIDs are added in FixContinuity.
        /// </summary>
        private ContinuityFixer continuityFixer;

        /// <summary>
        /// Packets left before the previous segment is closed even with unfinished PES packets. It
        /// is reset to 4096 at each cut and set to 0 when the previous segment closes.
        /// </summary>
        private int closeSegmentCountDown;

        /// <summary>
        /// PIDs whose PES packet began before the last cut and whose continuation packets still go
        /// to the previous segment.
        /// </summary>
        private readonly List<ushort> incompletePesPids = new ();

        /// <summary>
        /// Share mode applied to each segment file when it is created.
        /// </summary>
        public FileShareMode FileShareMode { get; set; } = FileShareMode.Read;

        /// <summary>
        /// Initializes a new instance of the <see cref="EmbyOutputBlock"/> class.
        /// </summary>
        public EmbyOutputBlock(IServiceRoot serviceRoot, DecodingContext decodingContext,
            ProgramDecodingContext programDecodingContext, string fileName, IFileSystem fileSystem,
            ILogger logger, TimeSpan segmentDuration, Action<SegmentedStreamSegmentInfo> onSegmentFileStarted, Action<SegmentedStreamSegmentInfo> onSegmentFileCompleted)
            : base(decodingContext, serviceRoot, logger)
        {
            this.decodingContext = decodingContext;
            this.programDecodingContext = programDecodingContext;
            targetFileName = fileName;
            this.fileSystem = fileSystem;
            SegmentDuration = segmentDuration;
            OnSegmentFileStarted = onSegmentFileStarted;
            OnSegmentFileCompleted = onSegmentFileCompleted;
            // These writers build the PAT and PMT packets injected at the head of every segment.
            patWriter = new ProgramAssociationTableWriter(decodingContext);
            pmtWriter = new ProgramMapTableWriter(decodingContext);
        }

        /// <inheritdoc/>
        public event EventHandler FirstDataWritten;

        /// <summary>
        /// Gets a value indicating whether the output is open.
        /// </summary>
        public bool IsOpen { get; private set; }

        /// <summary>
        /// Requests a discontinuity at the next generated HLS cut point.
        /// It does not discard current content or close the current output file.
        /// </summary>
        public void RequestSourceDiscontinuity()
        {
            // Only records the request; the packet loop hands it to the GOP tracker at its next
            // packet if a segment is open.
            Interlocked.Exchange(ref sourceDiscontinuityRequested, 1);
        }

        /// <summary>
        /// Media packets written since construction; OpenOutput does not reset it.
        /// </summary>
        public long PacketCount
        {
            get
            {
                return this.packetCount;
            }
        }

        /// <inheritdoc/>
        public void CloseOutput()
        {
            // Clearing IsOpen first makes ProcessItemCore drop later groups at its entry check.
            IsOpen = false;
            // The fields are nulled before completion, so a second call, such as Dispose after
            // CloseOutput, finds nothing left to complete.
            var prev = previousSegment;
            previousSegment = null;
            var current = currentSegment;
            currentSegment = null;
            if (prev != null)
            {
                CompleteSegment(prev);
            }

            // The reference check keeps one writer from being completed and reported twice.
            if (current != null && !ReferenceEquals(current, prev))
            {
                // The last segment has no following cut to measure it, so its duration is
                // estimated from its own video PTS values.
                CompleteSegment(current, true);
            }
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            // Completes any open segments. Calling it after CloseOutput has no further effect
            // because the segment fields are already null.
            CloseOutput();
        }

        /// <inheritdoc/>
        public void OpenOutput()
        {
            // Convert.ToInt32 rounds to the nearest whole second, so a 6.4 s target gives the
            // tracker 6.
            this.gopTracker = new HlsGopTracker(Convert.ToInt32(SegmentDuration.TotalSeconds), programDecodingContext);
            continuityFixer = new ContinuityFixer(new List<ushort> { 0 });
            // Resets discard and regression state so a reopened output starts clean; with
            // currentSegment null after CloseOutput, the next cut numbers its segment 0.
            pendingDiscontinuity = false;
            discardPacketsUntilDiscontinuityCut = false;
            lastObservedVideoPts = null;
            lastObservedVideoPacketId = 0;
            discardedPacketCount = 0;
            firstDiscardedPacketId = 0;
            lastDiscardedPacketId = 0;
            IsOpen = true;
        }

        /// <inheritdoc/>
        protected override async Task ProcessItemCore(TsPacketGroup packetGroup)
        {
            // Groups arriving before OpenOutput or after CloseOutput are dropped whole.
            if (!IsOpen)
            {
                return;
            }

            for (int index = 0; index < packetGroup.Count; ++index)
            {
                TsPacket tsPacket = packetGroup[index];

                // The exchange runs first and always clears the flag, so a request made while no
                // segment is open is consumed and lost rather than kept for later.
                if (Interlocked.Exchange(ref sourceDiscontinuityRequested, 0) != 0 && currentSegment != null)
                {
                    gopTracker.RequestDiscontinuityCutAtNextVideoPoint();
                }

                // Check if this packet indicates a discontinuity
                ObserveDiscontinuity(tsPacket);

                // Entering discard mode restarts the counters reported in the warning at the next
                // cut.
                if (ObserveVideoPtsRegression(tsPacket))
                {
                    discardPacketsUntilDiscontinuityCut = true;
                    discardedPacketCount = 0;
                    firstDiscardedPacketId = 0;
                    lastDiscardedPacketId = 0;
                }

                // ShouldCut returns the rounded 90 kHz PTS of the cut and whether the tracker
                // treats the cut as a discontinuity.
                if (gopTracker.ShouldCut(tsPacket, out ulong ptsRounded, out bool discontinuity))
                {
                    if (discardPacketsUntilDiscontinuityCut)
                    {
                        om.Warn(
                            "Live HLS output discarded {0} transport packets (packet ids {1}-{2}) while waiting for a discontinuity cut at PTS {3:F3}s.",
                            discardedPacketCount,
                            firstDiscardedPacketId,
                            lastDiscardedPacketId,
                            ptsRounded / 90000.0);
                        // Content after a regression follows a new timeline, so the cut that ends
                        // discarding is always marked as a discontinuity.
                        discontinuity = true;
                        discardPacketsUntilDiscontinuityCut = false;
                    }

                    if (discontinuity)
                    {
                        pendingDiscontinuity = true;
                    }

                    // Dividing the 90 kHz PTS by 9/1000 multiplies it by 1000/9 and gives 100 ns
                    // ticks: 90000 becomes 10,000,000 ticks, one second.
                    TimeSpan ptsTime = TimeSpan.FromTicks((long)(ptsRounded / TsFactor));
                    // Wall-clock time of the cut packet from broadcast time tables, or null when
                    // it is unknown.
                    DateTimeOffset? wallClockStartTime = GetWallClockStartTime(tsPacket);
                    // make sure the previous segment is completed
                    if (previousSegment != null)
                    {
                        // A previous segment still waiting for PES tails at a new cut is closed
                        // now, because only one previous writer is kept.
                        var prev = previousSegment;
                        CompleteSegment(prev);
                        previousSegment = null;
                        if (currentSegment != null)
                        {
                            // update wall clock based on previous segment
                            // this way we do not have any holes in the live hls stream
                            if (prev.SegmentInfo.WallClockStartTime.HasValue)
                            {
                                currentSegment.SegmentInfo.WallClockStartTime = prev.SegmentInfo.WallClockStartTime.Value.Add(prev.SegmentInfo.Duration);
                            }
                        }
                    }

                    // handle continuing segments
                    var relativeStart = TimeSpan.Zero;
                    if (currentSegment != null)
                    {
                        // finish the last file
                        var prev = currentSegment;
                        var prevSegmentInfo = currentSegment.SegmentInfo;
                        
                        // Use the PTS delta between the segment start and the incoming cut PTS.
                        var duration = ptsTime.Subtract(prev.PtsTime);
                        if (discontinuity)
                        {
                            // A discontinuity cut closes the previous segment before the incoming packet has
                            // been written, so its duration is estimated from its own video PTS values.
                            var medianSegmentDuration = GetSegmentDurationFromVideoPts(prev);
                            // If the video PTS gives no estimate, the stored duration is kept; for
                            // a segment never measured, that is SegmentDuration.
                            duration = medianSegmentDuration ?? prevSegmentInfo.Duration;
                        }

                        prevSegmentInfo.Duration = duration;
                        // The previous segment's own wall-clock start takes precedence. Otherwise
                        // that start is back-dated from the cut packet's time, and failing that
                        // from the current UTC time, so the new segment always gets a start.
                        // Example: a cut at 12:00:10 with a 6 s duration back-dates the previous
                        // start to 12:00:04.
                        if (prevSegmentInfo.WallClockStartTime.HasValue)
                        {
                            wallClockStartTime = prevSegmentInfo.WallClockStartTime.Value.Add(duration);
                        }
                        else if (wallClockStartTime.HasValue)
                        {
                            prevSegmentInfo.WallClockStartTime = wallClockStartTime.Value.Subtract(duration);
                        }
                        else
                        {
                            wallClockStartTime = DateTimeOffset.UtcNow;
                            prevSegmentInfo.WallClockStartTime = wallClockStartTime.Value.Subtract(duration);
                        }

                        // RelativeTime accumulates the measured durations: segments of 6 s and
                        // 5.96 s give the third segment a relative start of 11.96 s.
                        relativeStart = prev.RelativeTime.Add(duration);
                        // The finished segment stays open as previousSegment so it can receive PES
                        // continuation packets.
                        previousSegment = currentSegment;
                    }
                    else
                    {
                        if (!wallClockStartTime.HasValue)
                        {
                            wallClockStartTime = DateTimeOffset.UtcNow;
                        }
                    }

                    closeSegmentCountDown = CloseSegmentCountDownStart;
                    // Every allowed PES PID except the cut packet's own is treated as having a PES
                    // packet still in progress. The cut packet starts a fresh PES packet, so its
                    // PID goes only to the new segment.
                    incompletePesPids.Clear();
                    incompletePesPids.AddRange(programDecodingContext.AllowedPesPids);
                    incompletePesPids.Remove(tsPacket.Pid);

                    // create a new file for the incoming segment
                    int segmentNr = currentSegment == null
                        ? 0
                        : currentSegment.SegmentInfo.SequenceNumber + 1;
                    // The target name is a composite format string that receives the sequence
                    // number as argument 0. Numbers run 0, 1, 2 and so on, counting from the
                    // segment that was current before this cut.
                    var fileName = String.Format(CultureInfo.InvariantCulture, targetFileName, segmentNr);
                    // The file is opened with an 81,920-byte buffer and asynchronous I/O.
                    // LastVideoPts starts at the cut PTS, so a PTS-based duration estimate is
                    // possible from the first packet on.
                    var newSegment = new SegmentWriter(
                        fileSystem.GetFileStream(
                            fileName,
                            FileOpenMode.Create,
                            FileAccessMode.Write,
                            FileShareMode,
                            81920,
                            FileOpenOptions.Asynchronous))
                    {
                        PtsTime = ptsTime,
                        StartPts = ptsRounded,
                        LastVideoPts = ptsRounded,
                        RelativeTime = relativeStart,
                        SegmentInfo = new SegmentedStreamSegmentInfo
                        {
                            Path = fileName,
                            FileName = Path.GetFileName(fileName),
                            SequenceNumber = segmentNr,
                            Duration = SegmentDuration,
                            WallClockStartTime = wallClockStartTime,
                            IsDiscontinuity = pendingDiscontinuity
                        }
                    };
                    currentSegment = newSegment;
                    pendingDiscontinuity = false;

                    // On a discontinuity the previous segment is closed at once instead of waiting
                    // for PES tails. Emptying the list sends every later packet to the new segment
                    // only.
                    if (discontinuity && previousSegment != null)
                    {
                        // Do not keep waiting for frames that may have come from the old provider.
                        incompletePesPids.Clear();
                        closeSegmentCountDown = 0;
                        CompleteSegment(previousSegment);
                        previousSegment = null;
                    }

                    // The start is reported before any bytes, including the PAT and PMT, reach the
                    // new file.
                    OnSegmentFileStarted(newSegment.SegmentInfo);

                    // Every segment file begins with the replacement PAT and PMT ahead of its
                    // media packets.
                    TsPacketGroup patPmtPackets = CreatePatPmtPackets();
                    foreach (TsPacket patPmtPacket in patPmtPackets)
                    {
                        FixContinuity(patPmtPacket);
                        await currentSegment.WritePacket(patPmtPacket).ConfigureAwait(false);
                    }
                }

                // In discard mode the packet is neither written nor counted, and the previous
                // segment's countdown does not advance; only its packet ID is recorded for the
                // warning.
                if (discardPacketsUntilDiscontinuityCut)
                {
                    if (discardedPacketCount == 0)
                    {
                        firstDiscardedPacketId = tsPacket.ID;
                    }

                    discardedPacketCount++;
                    lastDiscardedPacketId = tsPacket.ID;
                }
                else
                {
                    // Write the incoming packet into the previous segment too if it is a missing part of a
                    // PES packet that started there (MPEG2VIDEO / MPEG2AUDIO)
                    bool pesPacketWasWritten = false;
                    if (previousSegment != null)
                    {
                        // The countdown drops for every packet that is not discarded, whatever its
                        // PID; once it reaches zero, the previous segment is closed after this
                        // packet.
                        bool closeSegmentAfterPacket = --closeSegmentCountDown <= 0;
                        if (incompletePesPids.Contains(tsPacket.Pid))
                        {
                            // A packet without payload unit start continues the PES packet begun
                            // before the cut, so it goes to the previous segment instead of the
                            // current one.
                            if (!tsPacket.PayloadUnitStartIndicator)
                            {
                                FixContinuity(tsPacket);
                                UpdateLastVideoPts(previousSegment, tsPacket);
                                await (previousSegment.WritePacket(tsPacket)).ConfigureAwait(false);
                                ++packetCount;
                                pesPacketWasWritten = true;
                            }
                            else
                            {
                                // A new payload unit start means that PID's old PES packet has
                                // ended, so the packet falls through to the current segment.
                                incompletePesPids.Remove(tsPacket.Pid);
                            }
                        }

                        // The non-short-circuit | joins two plain booleans; either condition
                        // closes the previous segment.
                        if ((incompletePesPids.Count == 0) | closeSegmentAfterPacket)
                        {
                            incompletePesPids.Clear();
                            closeSegmentCountDown = 0;

                            // Close the completed segment once it is actually completed or too many packets have
                            // been received since the cut.
                            var prev = previousSegment;
                            CompleteSegment(prev);
                            previousSegment = null;
                            if (currentSegment != null)
                            {
                                // make unknown segments follow known segments
                                if (prev.SegmentInfo.WallClockStartTime.HasValue)
                                {
                                    currentSegment.SegmentInfo.WallClockStartTime = prev.SegmentInfo.WallClockStartTime.Value.Add(prev.SegmentInfo.Duration);
                                }
                            }
                        }
                    }

                    if (!pesPacketWasWritten)
                    {
                        if (currentSegment != null)
                        {
                            // write the packet to the segment
                            FixContinuity(tsPacket);
                            // Video PES starts update the segment's PTS window before the packet
                            // is written.
                            UpdateLastVideoPts(currentSegment, tsPacket);
                            await currentSegment.WritePacket(tsPacket).ConfigureAwait(false);
                            ++packetCount;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records the PTS of each video PES start into the segment. The video PID arrives as a
        /// string from the stream info, falling back to the first program video stream; if it does
        /// not parse, nothing is recorded. Positive steps are kept for the median used by
        /// GetSegmentDurationFromVideoPts.
        /// </summary>
        private void UpdateLastVideoPts(SegmentWriter segment, TsPacket tsPacket)
        {
            string videoPidStr = programDecodingContext.VideoStreamInfo?.Pid ?? programDecodingContext.ProgramStreams?.VideoStream0?.Pid;
            if (ushort.TryParse(videoPidStr, NumberStyles.Integer, CultureInfo.InvariantCulture, out ushort videoPid))
            {
                if (tsPacket.Pid == videoPid && tsPacket.PayloadUnitStartIndicator)
                {
                    if (tsPacket.PesHeader != null)
                    {
                        if (tsPacket.PesHeader.Value.HasPts)
                        {
                            ulong pes_pts = tsPacket.PesHeader.Value.Pts;
                            // PTS values behind the last accepted one are ignored, so LastVideoPts
                            // only moves forward in 33-bit terms; an equal value is accepted but
                            // adds no delta.
                            if (!segment.LastVideoPts.HasValue || IsPtsAfter(pes_pts, segment.LastVideoPts.Value))
                            {
                                // Keep a recent window of accepted video PTS deltas. The final estimate chooses
                                // the median, which rejects one-off spike intervals.
                                if (segment.LastVideoPts.HasValue)
                                {
                                    ulong ptsDelta = GetForwardPtsDelta(pes_pts, segment.LastVideoPts.Value);
                                    if (ptsDelta > 0)
                                    {
                                        segment.RecentVideoPtsDeltas.Enqueue(ptsDelta);
                                    }

                                    // Enqueuing and then trimming keeps at most nine deltas: the
                                    // tenth accepted step drops the oldest.
                                    if (segment.RecentVideoPtsDeltas.Count > 9)
                                    {
                                        segment.RecentVideoPtsDeltas.Dequeue();
                                    }
                                }

                                segment.LastVideoPts = pes_pts;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Logs backwards video PTS regressions and large video PTS gaps.
        /// Returns true when the video PTS moved backwards by more than one second.
        /// </summary>
        private bool ObserveVideoPtsRegression(TsPacket tsPacket)
        {
            string videoPidStr = programDecodingContext.VideoStreamInfo?.Pid ?? programDecodingContext.ProgramStreams?.VideoStream0?.Pid;
            if (!ushort.TryParse(videoPidStr, NumberStyles.Integer, CultureInfo.InvariantCulture, out ushort videoPid) ||
                tsPacket.Pid != videoPid ||
                !tsPacket.PayloadUnitStartIndicator ||
                !tsPacket.PesHeader.HasValue ||
                !tsPacket.PesHeader.Value.HasPts)
            {
                // Only video PES starts that carry a PTS are checked, with the video PID resolved
                // the same way as in UpdateLastVideoPts.
                return false;
            }

            ulong pesPts = tsPacket.PesHeader.Value.Pts;

            // A backward move of more than one second means the provider timestamps fell behind the
            // stream previously given to clients. Transport packets are then discarded until the next
            // video PTS cut.
            if (lastObservedVideoPts.HasValue && IsPtsBehindByMoreThan(pesPts, lastObservedVideoPts.Value, 90000))
            {
                om.Warn(
                    "Live HLS output detected a video PTS regression at packet {0}: {1:F3}s -> {2:F3}s; entering discard-until-cut mode.",
                    tsPacket.ID,
                    lastObservedVideoPts.Value / 90000.0,
                    pesPts / 90000.0);
                // The lower value becomes the new reference, so later packets are compared with
                // the new timeline and the regression is reported once.
                lastObservedVideoPts = pesPts;
                lastObservedVideoPacketId = tsPacket.ID;
                return true;
            }

            if (!lastObservedVideoPts.HasValue)
            {
                // The first video PTS seen only sets the reference.
                lastObservedVideoPts = pesPts;
                lastObservedVideoPacketId = tsPacket.ID;
                return false;
            }

            // Backward moves of up to one second fail this test and leave the reference unchanged.
            if (IsPtsAfter(pesPts, lastObservedVideoPts.Value))
            {
                ulong ptsDelta = GetForwardPtsDelta(pesPts, lastObservedVideoPts.Value);
                // 180000 at 90 kHz is two seconds; a forward gap that large is only logged.
                if (ptsDelta >= 90000 * 2)
                {
                    om.Warn(
                        "Live HLS output observed a video PTS gap of {0:F3}s between packets {1} ({2:F3}s) and {3} ({4:F3}s).",
                        ptsDelta / 90000.0,
                        lastObservedVideoPacketId,
                        lastObservedVideoPts.Value / 90000.0,
                        tsPacket.ID,
                        pesPts / 90000.0);
                }

                lastObservedVideoPts = pesPts;
                lastObservedVideoPacketId = tsPacket.ID;
            }

            return false;
        }

        /// <summary>
        /// Distance forward from reference to candidate on the 33-bit PTS clock: a reference of
        /// 2^33 - 200 and a candidate of 100 give 300.
        /// </summary>
        private static ulong GetForwardPtsDelta(ulong candidate, ulong reference)
        {
            // 33-bit PTS clock; handle wrap-around.
            const ulong Pts33BitsRange = 1UL << 33;
            if (candidate >= reference)
            {
                return candidate - reference;
            }

            return Pts33BitsRange - reference + candidate;
        }

        // Treat a backward PTS movement as a regression only when it is wider than the threshold.
        // Modulo-2^33 arithmetic chooses the shortest signed distance,
        // so normal wrap is distinguished from true regression.
        private static bool IsPtsBehindByMoreThan(ulong candidate, ulong reference, ulong threshold)
        {
            const ulong Pts33BitsRange = 1UL << 33;
            if (candidate >= reference)
            {
                ulong forwardDistance = candidate - reference;
                // A candidate numerically ahead by more than half the range is really behind
                // across the wrap. For example, reference 10 and candidate 2^33 - 90020 are 90030
                // behind, which is past a 90000 threshold.
                return forwardDistance > Pts33BitsRange / 2 && Pts33BitsRange - forwardDistance > threshold;
            }

            ulong backwardDistance = reference - candidate;
            // A smaller numeric value counts as behind only within half the range; beyond that it
            // is a wrapped forward move.
            return backwardDistance < Pts33BitsRange / 2 && backwardDistance > threshold;
        }

        // Return true if candidate is forward of reference.
        // Handle modulo wrap using signed-distance math in a 33-bit clock.
        private static bool IsPtsAfter(ulong candidate, ulong reference)
        {
            const ulong Pts33BitsRange = 1UL << 33;

            // forward distance (handles wrap)
            if (candidate < reference)
            {
                ulong backwardDistance = reference - candidate;
                return backwardDistance > Pts33BitsRange / 2; // treat as wrap
            }
            else
            {
                ulong forwardDistance = candidate - reference;
                return forwardDistance < Pts33BitsRange / 2; // near forward adjacency
            }
        }

        /// <summary>
        /// Finalizes a segment. The duration is re-estimated from video PTS when requested or when
        /// it is not positive, and ByteLength takes the writer's byte total. The writer is closed
        /// before the completion callback runs, so the callback sees a closed file with final
        /// values.
        /// </summary>
        private void CompleteSegment(SegmentWriter segment, bool useLastVideoPtsDuration = false)
        {
            if (useLastVideoPtsDuration || segment.SegmentInfo.Duration <= TimeSpan.Zero)
            {
                TimeSpan? estimatedDuration = GetSegmentDurationFromVideoPts(segment, useLastVideoPtsDuration);
                if (estimatedDuration.HasValue)
                {
                    segment.SegmentInfo.Duration = estimatedDuration.Value;
                }
            }

            segment.SegmentInfo.ByteLength = segment.TotalBytesWritten;

            om.Debug(
                "Live HLS output completed segment {0}: {1} bytes, duration {2:F3}s, video PTS {3:F3}s-{4:F3}s, discontinuity={5}.",
                segment.SegmentInfo.SequenceNumber,
                segment.TotalBytesWritten,
                segment.SegmentInfo.Duration.TotalSeconds,
                segment.StartPts / 90000.0,
                segment.LastVideoPts.HasValue ? segment.LastVideoPts.Value / 90000.0 : 0.0,
                segment.SegmentInfo.IsDiscontinuity);

            segment.CloseOutput();
            OnSegmentFileCompleted(segment.SegmentInfo);
        }

        /// <summary>
        /// Estimates a segment's length as the video PTS span from StartPts to LastVideoPts plus
        /// one frame, or returns null when no estimate can be made.
        /// </summary>
        private TimeSpan? GetSegmentDurationFromVideoPts(SegmentWriter segment, bool logDiagnostics = false)
        {
            if (!segment.LastVideoPts.HasValue)
            {
                return null;
            }

            ulong startPts = segment.StartPts;
            ulong endPts = segment.LastVideoPts.Value;
            ulong modulo = (1UL << 33);
            ulong delta;
            if (endPts >= startPts)
            {
                delta = endPts - startPts;
            }
            else
            {
                // wrap-around case
                if ((startPts - endPts) > modulo / 2)
                {
                    delta = modulo - startPts + endPts;
                }
                else
                {
                    // reversed - no estimate
                    return null;
                }
            }

            // delta stays below 2^33, so multiplying it by 10,000,000 fits in a ulong; a delta of
            // 540000 at 90 kHz becomes 6 s.
            TimeSpan elapsedFromPts = TimeSpan.FromTicks((long)((delta * TimeSpan.TicksPerSecond) / 90000UL));

            // Add one frame duration for the frame that starts at LastVideoPts.
            Rational? averageFrameRate = programDecodingContext.VideoStreamInfo?.AverageFrameRate ?? programDecodingContext.VideoStreamInfo?.RealFrameRate;

            TimeSpan nominalFrameDuration = TimeSpan.Zero;
            TimeSpan frameDuration = TimeSpan.Zero;
            ulong? medianRecentVideoPtsDelta = null;
            // When the frame rate is unknown or has a non-positive part, no frame is added.
            if (averageFrameRate.HasValue && averageFrameRate.Value.Numerator > 0 && averageFrameRate.Value.Denominator > 0)
            {
                // For example, a rate of 25/1 gives a nominal frame of 40 ms.
                double nominalFramesPerSecond = (double)averageFrameRate.Value.Numerator / (double)averageFrameRate.Value.Denominator;
                nominalFrameDuration = TimeSpan.FromSeconds(1.0 / nominalFramesPerSecond);
                frameDuration = nominalFrameDuration;

                if (segment.RecentVideoPtsDeltas.Count > 0)
                {
                    // The median of recent steps replaces the nominal frame only when it is
                    // shorter. At 25 fps, a median of 3600 (40 ms) keeps 40 ms, a median of 1800
                    // gives 20 ms, and a median of 7200 is ignored.
                    medianRecentVideoPtsDelta = GetMedianPtsDelta(segment.RecentVideoPtsDeltas);
                    TimeSpan acceptedFrameDuration = TimeSpan.FromTicks((long)((medianRecentVideoPtsDelta.Value * TimeSpan.TicksPerSecond) / 90000UL));
                    // A ratchet/spike belongs to a single interval or two rather than the MEDIAN of many
                    // accepted intervals. Only a shorter accepted frame duration replaces the nominal one.
                    if (acceptedFrameDuration > TimeSpan.Zero && acceptedFrameDuration < frameDuration)
                    {
                        frameDuration = acceptedFrameDuration;
                    }
                }

                // A span of 540000 at 25 fps therefore yields 6.04 s.
                elapsedFromPts += frameDuration;
            }

            if (logDiagnostics)
            {
                om.Debug(
                    "Live HLS final duration estimate for segment {0}: elapsedPts={1} ({2:F3}s), frameRate={3}, medianRecentPesPtsDelta={4} ({5:F3}s), nominalFrameDuration={6:F3}s, selectedFrameDuration={7:F3}s, result={8:F3}s.",
                    segment.SegmentInfo.SequenceNumber,
                    delta,
                    delta / 90000.0,
                    averageFrameRate.HasValue ? averageFrameRate.Value.ToString() : "unknown",
                    medianRecentVideoPtsDelta.HasValue ? medianRecentVideoPtsDelta.Value.ToString(CultureInfo.InvariantCulture) : "none",
                    (medianRecentVideoPtsDelta ?? 0) / 90000.0,
                    nominalFrameDuration.TotalSeconds,
                    frameDuration.TotalSeconds,
                    elapsedFromPts.TotalSeconds);
            }

            // A zero result, as when StartPts equals LastVideoPts and no frame rate is known,
            // returns null so that callers keep the duration they already have.
            return elapsedFromPts > TimeSpan.Zero ? elapsedFromPts : null;
        }

        /// <summary>
        /// Returns the middle of the sorted deltas, taking the upper middle for an even count:
        /// 3000, 3600, 3600, 7200 gives 3600. An empty input would fail, so the only caller checks
        /// the count first.
        /// </summary>
        private static ulong GetMedianPtsDelta(IEnumerable<ulong> ptsDeltas)
        {
            ulong[] candidates = ptsDeltas.OrderBy(delta => delta).ToArray();
            return candidates[candidates.Length / 2];
        }

        /// <summary>
        /// A discontinuity indicator in an adaptation field on the PCR PID asks the GOP tracker for
        /// a cut through RequestCutAtNextVideoPoint, not the discontinuity variant used for source
        /// requests. Nothing happens before the first segment exists.
        /// </summary>
        private void ObserveDiscontinuity(TsPacket tsPacket)
        {
            // Also check for discontinuity indicator in the PCR pid
            if (currentSegment != null && tsPacket.Pid == programDecodingContext.PcrPid)
            {
                if (tsPacket.AdaptationFieldExists && tsPacket.AdaptationField.DiscontinuityIndicator)
                {
                    gopTracker.RequestCutAtNextVideoPoint();
                }
            }
        }

        /// <summary>
        /// Gives the packet's time from the latest broadcast time table, extrapolated by packet
        /// count at the measured bitrate. It returns null without a valid bitrate or a time sample.
        /// TOT is preferred, then TDT, then STT; TDT and STT values are converted to local time,
        /// while TOT is used as stored.
        /// </summary>
        private DateTimeOffset? GetWallClockStartTime(TsPacket tsPacket)
        {
            DateTimeOffset? wallClockStartTime = null;
            long samplePacketId = 0;

            if (!decodingContext.Counters.BitrateValid)
            {
                return null;
            }

            if (decodingContext.TotDateTime != null)
            {
                wallClockStartTime = decodingContext.TotDateTime;
                samplePacketId = decodingContext.TotPacketId;
            }
            else if (decodingContext.TdtDateTime != null)
            {
                wallClockStartTime = decodingContext.TdtDateTime.Value.ToLocalTime();
                samplePacketId = decodingContext.TdtPacketId;
            }
            else if (decodingContext.SttDateTime != null)
            {
                wallClockStartTime = decodingContext.SttDateTime.Value.ToLocalTime();
                samplePacketId = decodingContext.SttPacketId;
            }

            if (wallClockStartTime.HasValue && samplePacketId > 0)
            {
                // Each packet is 188 bytes, or 1504 bits, so 1000 packets after the sample at
                // 1,504,000 bit/s add one second. Packets before the sample give a negative
                // offset.
                TimeSpan samplePacketTime = TimeSpan.FromSeconds((tsPacket.ID - samplePacketId) * 188.0 * 8.0 / decodingContext.Counters.BitRate);
                return wallClockStartTime.Value.Add(samplePacketTime);
            }

            return null;
        }

        /// <summary>
        /// The replacement PAT packets come first, followed by the replacement PMT packets, all in
        /// one group.
        /// </summary>
        private TsPacketGroup CreatePatPmtPackets()
        {
            var packets = patWriter.CreatePackets(programDecodingContext.ReplacementPat);
            var pmtPackets = pmtWriter.CreatePackets(programDecodingContext.ReplacementPmt);
            packets.AddRange(pmtPackets);

            return packets;
        }

        /// <summary>
        /// Both PMT PIDs are read from the program context on every call, so PIDs set after
        /// OpenOutput are picked up. A zero original PMT PID is skipped, and the replacement PMT is
        /// skipped while it is null.
        /// </summary>
        private void FixContinuity(TsPacket tsPacket)
        {
            ushort originalPmtPid = this.programDecodingContext.ProgramPmtPid;
            if (originalPmtPid != 0)
            {
                continuityFixer.AddPid(originalPmtPid);
            }

            var replacementPmt = this.programDecodingContext.ReplacementPmt;

            if (replacementPmt != null)
            {
                continuityFixer.AddPid(replacementPmt.Pid);
            }

            continuityFixer.FixContinuity(tsPacket);
        }

        /// <summary>
        /// The ratio 9/1000 is used at each cut to turn 90 kHz PTS into 100 ns ticks.
        /// </summary>
        private static readonly Rational TsFactor = new(9, 1000);
    }
}
