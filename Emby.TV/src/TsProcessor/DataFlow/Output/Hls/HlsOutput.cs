/*
 * Turns one program's transport stream into HLS segments that a segment hub holds and client
 * sessions share. For each packet it asks the GOP tracker whether to cut. On a cut, the running
 * segment gets its duration, relative time and wall clock start and becomes the previous segment,
 * and a new segment beginning with PAT and PMT packets is requested from the hub. The previous
 * segment stays open a little longer to take the tails of PES packets already in progress on other
 * PIDs, and is then finished. OpenOutput must come before processing, and CloseOutput finishes
 * whatever segments remain.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Threading.Tasks;
using Emby.Media.Model.Containers;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Configuration;
using Emby.TV.Dtv.Model;
using Emby.TV.Dtv.Model.Common;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.ElementaryStreams;
using Emby.TV.Dtv.Model.Options;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.TsProcessor.Decoding.TableWriters;
using Emby.TV.TsProcessor.Hls;
using Emby.TV.TsProcessor.Hls.Clients;
using Emby.TV.TsProcessor.Hls.Segments;
using Emby.TV.TsProcessor.Hls.Segments.IO;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.TV.TsProcessor.DataFlow.Output.Hls
{
    public class HlsOutput : BaseOutputBlock, IOutputBlock, IHasHlsSegmentHub
    {
        /// <summary>
        /// The packet limit for holding the previous segment open after a cut: 4096 packets of 188
        /// bytes is about 770 KB of stream, after which the segment is finished even if some PIDs
        /// never start a new PES.
        /// </summary>
        private const int CloseSegmentCountDownStart = 4096;
        /// <summary>
        /// Converts 90 kHz PTS to 100 ns ticks by dividing by 9/1000, which is the same as
        /// multiplying by 1000/9; a PTS of 90000 gives 10,000,000 ticks, or one second.
        /// </summary>
        private static readonly Rational TsFactor = new (9, 1000);

        /// <summary>
        /// PIDs whose in-progress PES still belongs to the previous segment; each is removed when
        /// it starts a new PES.
        /// </summary>
        private readonly List<ushort> incompletePesPids = new ();
        private readonly HlsOutputOptions hlsOutputOptions;
        private readonly ILogger logger;
        private readonly string logFolder;
        private readonly DecodingContext decodingContext;
        private readonly ProgramDecodingContext programDecodingContext;
        private readonly int segmentLength;
        private readonly ProgramAssociationTableWriter patWriter;
        private readonly ProgramMapTableWriter pmtWriter;
        private readonly HlsSegmentHub segmentHub;
        private readonly SegmentFileManager segmentFileManager;
        private readonly ConcurrentObservableDictionary<Luid, HlsClientSession> clientSessions;
        private readonly EncodingOptions encodingOptions;
        private readonly Luid instanceId;
        /// <summary>
        /// Up to the nine most recent positive gaps between video PTS values in the current
        /// segment, used to estimate the length of one frame.
        /// </summary>
        private readonly Queue<ulong> currentSegmentRecentVideoPtsDeltas = new ();
        /// <summary>
        /// Counts down packets since the last cut while the previous segment is still open.
        /// </summary>
        private int closeSegmentCountDown;
        /// <summary>
        /// Carries a discontinuity flag from the cut that detected it to the settings of the
        /// segment created at that cut.
        /// </summary>
        private bool pendingDiscontinuity;
        private long packetCount;
        /// <summary>
        /// The segment before the last cut, which keeps taking trailing PES packets until it is
        /// finished.
        /// </summary>
        private HlsSourceSegment? previousSegment;
        private HlsSourceSegment? currentSegment;
        /// <summary>
        /// The PTS of the cut that began the current segment and of its latest accepted video PES
        /// start; together they bound the final duration estimate.
        /// </summary>
        private ulong? currentSegmentStartPts;
        private ulong? currentSegmentLastVideoPts;
        private HlsGopTracker? gopTracker;
        private EncodingDiagnosticOptions diagnosticOptions;

        public HlsOutput(IServiceRoot serviceRoot, Luid instanceId, DecodingContext decodingContext, ProgramDecodingContext programDecodingContext, HlsOutputOptions hlsOutputOptions, ILogger logger, string logFolder, EncodingOptions encodingOptions, EncodingDiagnosticOptions diagnosticOptions)
            : base(decodingContext, serviceRoot, logger)
        {
            clientSessions = new ConcurrentObservableDictionary<Luid, HlsClientSession>();
            segmentFileManager = new SegmentFileManager(hlsOutputOptions);

            this.instanceId = instanceId;

            segmentHub = new HlsSegmentHub(this.instanceId, hlsOutputOptions, programDecodingContext, segmentFileManager, logger);
            this.hlsOutputOptions = hlsOutputOptions;
            this.logger = logger;
            this.logFolder = logFolder;
            this.decodingContext = decodingContext;
            this.programDecodingContext = programDecodingContext;
            segmentLength = hlsOutputOptions.SegmentLength;
            patWriter = new ProgramAssociationTableWriter(decodingContext);
            pmtWriter = new ProgramMapTableWriter(decodingContext);
            this.encodingOptions = encodingOptions;
            this.diagnosticOptions = diagnosticOptions;
        }

        public bool IsOpen { get; private set; }

        public long PacketCount => packetCount;

        public HlsSegmentHub SegmentHub => segmentHub;

        public ProgramDecodingContext ProgramDecodingContext => programDecodingContext;

        public HlsOutputOptions OutputOptions => hlsOutputOptions;

        public IReadOnlyCollection<HlsClientSession> ClientSessions
        {
            // Returns a copied list, so the loops in CloseOutput and Dispose run over a fixed set
            // even if sessions are added or removed meanwhile.
            get { return clientSessions.Values.ToList().AsReadOnly(); }
        }

        public HlsClientSession AddClientSession(Luid playSessionId, string logFilePrefix, int sessionIndex, HlsClientSessionConfig sessionConfig, StreamInfo streamInfo, TvChannelStreams savedChannelStreams, ILogger consumerLogger)
        {
            // Without a known video bitrate, 2 Mbps is passed to the session as its maximum
            // bitrate.
            BitRate? maxBitRate = programDecodingContext.VideoStreamInfo?.BitRate ?? BitRate.FromMbps(2);
            HlsClientSession clientSession = new HlsClientSession(ServiceRoot, streamInfo, savedChannelStreams, sessionIndex, playSessionId, sessionConfig, maxBitRate.Value, SegmentHub, segmentFileManager, consumerLogger, logFolder, logFilePrefix, encodingOptions, diagnosticOptions);
            clientSessions.Add(playSessionId, clientSession);
            return clientSession;
        }

        public void RemoveClientSession(HlsClientSession clientSession)
        {
            if (clientSessions.ContainsKey(clientSession.PlaySessionId))
            {
                clientSessions.Remove(clientSession.PlaySessionId);
            }
        }

        /// <summary>
        /// IsOpen is cleared first so that ProcessItemCore ignores further packets; pending
        /// segments are then finished before the hub and each session close.
        /// </summary>
        public void CloseOutput()
        {
            IsOpen = false;
            FinishFinalSegments();
            segmentHub?.CloseOutput();

            foreach (HlsClientSession clientSession in ClientSessions)
            {
                clientSession.CloseOutput();
            }
        }

        /// <summary>
        /// Each session is disposed in its own try, so one failure is logged without stopping the
        /// rest of the sessions or the hub.
        /// </summary>
        public void Dispose()
        {
            foreach (HlsClientSession clientSession in ClientSessions)
            {
                try
                {
                    clientSession.Dispose();
                }
                catch (Exception e)
                {
                    logger.ErrorException("HlsOutput.Dispose", e);
                }
            }

            try
            {
                segmentHub?.Dispose();
            }
            catch (Exception e)
            {
                logger.ErrorException("HlsOutput.Dispose", e);
            }
        }

        /// <summary>
        /// A new tracker on each open means the first packet carrying a video split point after
        /// opening starts a segment.
        /// </summary>
        public void OpenOutput()
        {
            gopTracker = new HlsGopTracker(segmentLength, programDecodingContext);
            pendingDiscontinuity = false;

            IsOpen = true;
            segmentHub.OpenOutput();
        }

        protected override Task ProcessItemCore(TsPacketGroup packetGroup)
        {
            // This check also guards gopTracker, which exists only after OpenOutput.
            if (!IsOpen)
            {
                return Task.CompletedTask;
            }

            for (int packetIndex = 0; packetIndex < packetGroup.Count; packetIndex++)
            {
                TsPacket tsPacket = packetGroup[packetIndex];
                // Checked before ShouldCut, so a cut request raised by this packet already applies
                // to this same packet.
                ObserveDiscontinuity(tsPacket);

                if (gopTracker.ShouldCut(tsPacket, out ulong pts, out bool isDiscontinuity))
                {
                    if (isDiscontinuity)
                    {
                        pendingDiscontinuity = true;
                    }

                    TimeSpan position = TimeSpan.FromTicks((long)((decimal)pts / TsFactor));
                    DateTimeOffset? wallClockStartTime = GetWallClockStartTime(tsPacket);

                    // A previous segment still waiting for PES tails is finished now, since only
                    // one can be pending at a time.
                    if (previousSegment != null)
                    {
                        segmentHub.FinishSegment(previousSegment);
                        previousSegment = null;
                    }

                    TimeSpan relativeTime = TimeSpan.Zero;

                    if (currentSegment != null)
                    {
                        // Normally the duration is the gap between the two cut positions; for
                        // example, cuts at 10 s and 16 s give 6 s.
                        TimeSpan duration = position.Subtract(currentSegment.PtsTime);

                        // After a backwards PTS jump the gap is zero or negative, so the duration
                        // is estimated from the segment's own video PTS span plus one frame; if no
                        // estimate can be made, the segment keeps its current Duration, which
                        // starts as the configured segment length.
                        if (isDiscontinuity && duration <= TimeSpan.Zero)
                        {
                            SetFinalSegmentDuration();
                            duration = currentSegment.Duration;
                        }

                        currentSegment.Duration = duration;
                        relativeTime = currentSegment.RelativeTime.Add(duration);

                        // A segment whose start had no wall clock time gets one back-dated from
                        // this cut's wall clock time by the segment's duration.
                        if (!currentSegment.WallClockStartTime.HasValue && wallClockStartTime.HasValue)
                        {
                            currentSegment.WallClockStartTime = wallClockStartTime.Value.Subtract(duration);
                        }

                        previousSegment = currentSegment;
                    }

                    // From here on, every allowed PES PID except this packet's own is assumed to
                    // have a PES still running that belongs to the previous segment.
                    closeSegmentCountDown = CloseSegmentCountDownStart;
                    incompletePesPids.Clear();
                    incompletePesPids.AddRange(programDecodingContext.AllowedPesPids);
                    incompletePesPids.Remove(tsPacket.Pid); // The first PES packet will be cut off at the start. so there is no need to wait for it to end.

                    // Create the next segment
                    currentSegment = segmentHub.GetNextSegmentForWriting(new HlsSegmentSettings
                    {
                        Duration = TimeSpan.FromSeconds(OutputOptions.SegmentLength),
                        PtsTime = position,
                        WallClockStartTime = wallClockStartTime,
                        RelativeTime = relativeTime,
                        IsDiscontinuity = pendingDiscontinuity,
                    });

                    // The flag is now consumed by the new segment's settings; the Duration given
                    // there is only the configured length until the next cut or the close sets the
                    // real one.
                    pendingDiscontinuity = false;
                    currentSegmentStartPts = pts;
                    // The last video PTS starts at the cut PTS and the gap history is cleared, so
                    // the estimates use only this segment.
                    currentSegmentLastVideoPts = pts;
                    currentSegmentRecentVideoPtsDeltas.Clear();

                    // first PES packets are always video packets.
                    // the start has been cut, so insert a pat before.
                    TsPacketGroup packetGroupToEmit = CreatePatPmtPackets();

                    // The PMT packets follow the PAT packets, so a player starting at this segment
                    // can find the program's streams; these packets are not added to PacketCount.
                    foreach (TsPacket emitPacket in packetGroupToEmit)
                    {
                        currentSegment.WritePacket(emitPacket);
                    }
                }

                bool segmentWasWritten = false;

                if (previousSegment is not null)
                {
                    // Decremented on every packet while a previous segment is pending, whichever
                    // segment the packet ends up in.
                    bool countDownFinished = --closeSegmentCountDown <= 0;

                    // A continuation packet on a pending PID goes to the previous segment; a PES
                    // start on that PID ends its wait, and that packet falls through to the
                    // current segment.
                    if (incompletePesPids.Contains(tsPacket.Pid))
                    {
                        if (!tsPacket.PayloadUnitStartIndicator)
                        {
                            previousSegment.WritePacket(tsPacket);
                            packetCount++;
                            segmentWasWritten = true;
                        }
                        else
                        {
                            incompletePesPids.Remove(tsPacket.Pid);
                        }
                    }

                    // The previous segment is finished once every pending PID has started a new
                    // PES or the countdown runs out, whichever comes first.
                    if ((incompletePesPids.Count == 0) || countDownFinished)
                    {
                        incompletePesPids.Clear();
                        closeSegmentCountDown = 0;
                        segmentHub.FinishSegment(previousSegment);
                        previousSegment = null;
                    }
                }

                // Every packet not taken by the previous segment goes to the current one, and only
                // these packets are scanned for video PTS.
                if (!segmentWasWritten && currentSegment is not null)
                {
                    UpdateFinalSegmentPts(tsPacket);
                    currentSegment.WritePacket(tsPacket);
                    packetCount++;
                }
            }

            return Task.CompletedTask;
        }

        private void ObserveDiscontinuity(TsPacket tsPacket)
        {
            // Acts only on a PCR-PID packet whose adaptation field has its discontinuity indicator
            // set, and only once a segment exists; it requests a plain cut, leaving the
            // discontinuity flag to the tracker's own backwards-PTS check.
            if ((currentSegment is not null) && (tsPacket.Pid == programDecodingContext.PcrPid) && tsPacket.AdaptationFieldExists && tsPacket.AdaptationField.DiscontinuityIndicator)
            {
                gopTracker.RequestCutAtNextVideoPoint();
            }
        }

        /// <summary>
        /// Tracks the latest video PTS in the current segment and the recent gaps between frames,
        /// which SetFinalSegmentDuration uses.
        /// </summary>
        private void UpdateFinalSegmentPts(TsPacket tsPacket)
        {
            string? videoPid = programDecodingContext.VideoStreamInfo?.Pid ?? programDecodingContext.ProgramStreams?.VideoStream0?.Pid;

            // The video PID is stored as text; if it is missing or does not parse, no PTS is
            // tracked and final durations cannot be estimated.
            if (ushort.TryParse(videoPid, NumberStyles.Integer, CultureInfo.InvariantCulture, out ushort videoPidNumber) && (tsPacket.Pid == videoPidNumber) && tsPacket.PayloadUnitStartIndicator)
            {
                PesHeader? pesHeader = tsPacket.PesHeader;

                if (pesHeader != null && pesHeader.Value.HasPts)
                {
                    ulong candidatePts = pesHeader.Value.Pts;

                    // Only PTS values forward of the last one are taken, so an out-of-order or
                    // earlier PTS never moves the end back; an equal PTS is accepted but adds no
                    // gap.
                    if (!currentSegmentLastVideoPts.HasValue || IsPtsAfter(candidatePts, currentSegmentLastVideoPts.Value))
                    {
                        if (currentSegmentLastVideoPts.HasValue)
                        {
                            ulong ptsDelta = GetForwardPtsDelta(candidatePts, currentSegmentLastVideoPts.Value);

                            // Zero gaps are skipped and only the last nine are kept, so the median
                            // reflects the current frame pace.
                            if (ptsDelta > 0)
                            {
                                currentSegmentRecentVideoPtsDeltas.Enqueue(ptsDelta);
                            }

                            if (currentSegmentRecentVideoPtsDeltas.Count > 9)
                            {
                                currentSegmentRecentVideoPtsDeltas.Dequeue();
                            }
                        }

                        currentSegmentLastVideoPts = candidatePts;
                    }
                }
            }
        }

        /// <summary>
        /// The previous segment is finished before the current one; the current one first gets an
        /// estimated duration, since no later cut will supply it.
        /// </summary>
        private void FinishFinalSegments()
        {
            if (previousSegment != null)
            {
                segmentHub.FinishSegment(previousSegment);
                previousSegment = null;
            }

            if (currentSegment != null)
            {
                SetFinalSegmentDuration();
                segmentHub.FinishSegment(currentSegment);
                currentSegment = null;
            }
        }

        /// <summary>
        /// Estimates the current segment's length as the span from its start PTS to its last video
        /// PTS, plus one frame.
        /// </summary>
        private void SetFinalSegmentDuration()
        {
            if (!currentSegmentStartPts.HasValue || !currentSegmentLastVideoPts.HasValue)
            {
                return;
            }

            ulong start = currentSegmentStartPts.Value;
            ulong end = currentSegmentLastVideoPts.Value;
            ulong ptsDelta;

            // PTS is a 33-bit counter, so an end more than half that range (2^32) below the start
            // is taken as a wrap; for example, start 0x1FFFFFF00 and end 0x100 give 0x200. A small
            // backwards difference gets no estimate.
            if (end >= start)
            {
                ptsDelta = end - start;
            }
            else if ((start - end) > 0x100000000UL)
            {
                ptsDelta = 0x200000000UL - start + end;
            }
            else
            {
                return;
            }

            // Converts 90 kHz units to ticks, so a delta of 540000 gives 6 s; any delta below
            // 2^33, multiplied by 10^7, stays within the range of ulong.
            TimeSpan duration = TimeSpan.FromTicks((long)((ptsDelta * TimeSpan.TicksPerSecond) / 90000UL));
            Rational? frameRate = programDecodingContext.VideoStreamInfo?.AverageFrameRate ?? programDecodingContext.VideoStreamInfo?.RealFrameRate;

            // One frame is added because the last video PTS marks the start of the last frame, not
            // its end. For example, 25 fps gives 40 ms, but a median recent gap of 1800 (20 ms) is
            // shorter and is used instead.
            if (frameRate.HasValue && (frameRate.Value.Numerator > 0) && (frameRate.Value.Denominator > 0))
            {
                double frameRateValue = (double)frameRate.Value.Numerator / (double)frameRate.Value.Denominator;
                TimeSpan frameDuration = TimeSpan.FromSeconds(1.0 / frameRateValue);

                if (currentSegmentRecentVideoPtsDeltas.Count > 0)
                {
                    TimeSpan recentFrameDuration = TimeSpan.FromTicks((long)((GetMedianPtsDelta(currentSegmentRecentVideoPtsDeltas) * TimeSpan.TicksPerSecond) / 90000UL));

                    if (recentFrameDuration > TimeSpan.Zero && recentFrameDuration < frameDuration)
                    {
                        frameDuration = recentFrameDuration;
                    }
                }

                duration += frameDuration;
            }

            // A result that is not positive leaves the existing Duration in place.
            if (duration > TimeSpan.Zero)
            {
                currentSegment.Duration = duration;
            }
        }

        /// <summary>
        /// The distance forward from reference to candidate on the 33-bit PTS circle; the caller
        /// passes only a candidate already judged to be after the reference.
        /// </summary>
        private static ulong GetForwardPtsDelta(ulong candidate, ulong reference)
        {
            if (candidate < reference)
            {
                return 0x200000000UL - reference + candidate;
            }

            return candidate - reference;
        }

        /// <summary>
        /// A candidate counts as after when it lies within half the 33-bit range ahead, including
        /// across a wrap; equal values also count as after.
        /// </summary>
        private static bool IsPtsAfter(ulong candidate, ulong reference)
        {
            if (candidate < reference)
            {
                return (reference - candidate) > 0x100000000UL;
            }

            return (candidate - reference) < 0x100000000UL;
        }

        /// <summary>
        /// Takes the middle element after sorting, which is the upper of the two middles for an
        /// even count; for example, gaps 3600, 1800, 3600, 1800 give 3600. The caller ensures the
        /// set is not empty.
        /// </summary>
        private static ulong GetMedianPtsDelta(IEnumerable<ulong> ptsDeltas)
        {
            ulong[] sortedDeltas = ptsDeltas.OrderBy(static delta => delta).ToArray();

            return sortedDeltas[sortedDeltas.Length / 2];
        }

        /// <summary>
        /// Needs a valid bitrate to extrapolate; it prefers TotDateTime as given, then TdtDateTime
        /// or SttDateTime converted to local time.
        /// </summary>
        private DateTimeOffset? GetWallClockStartTime(TsPacket tsPacket)
        {
            DateTimeOffset? result = null;
            long dateTimeProvidingPacketId = 0;

            if (!decodingContext.Counters.BitrateValid)
            {
                return null;
            }

            if (decodingContext.TotDateTime is not null)
            {
                result = decodingContext.TotDateTime;
                dateTimeProvidingPacketId = decodingContext.TotPacketId;
            }
            else if (decodingContext.TdtDateTime != null)
            {
                result = decodingContext.TdtDateTime.Value.ToLocalTime();
                dateTimeProvidingPacketId = decodingContext.TdtPacketId;
            }
            else if (decodingContext.SttDateTime != null)
            {
                result = decodingContext.SttDateTime.Value.ToLocalTime();
                dateTimeProvidingPacketId = decodingContext.SttPacketId;
            }

            // A packet id of zero means no table time was recorded. Otherwise the table time is
            // advanced by the bits sent since that table, treating BitRate as bits per second; for
            // example, 10,000 packets at 15,040,000 bit/s add 10,000 × 188 × 8 / 15,040,000 = 1 s.
            if (result != null && dateTimeProvidingPacketId > 0)
            {
                double secondsSinceIdReceivedTime = (tsPacket.ID - dateTimeProvidingPacketId) * 188 * 8.0 / decodingContext.Counters.BitRate;
                TimeSpan timeSpan = TimeSpan.FromSeconds(secondsSinceIdReceivedTime);

                return result.Value.Add(timeSpan);
            }

            return null;
        }

        /// <summary>
        /// Builds new PAT packets followed by PMT packets from the program context's replacement
        /// tables.
        /// </summary>
        private TsPacketGroup CreatePatPmtPackets()
        {
            TsPacketGroup result = patWriter.CreatePackets(programDecodingContext.ReplacementPat);
            TsPacketGroup pmtPackets = pmtWriter.CreatePackets(programDecodingContext.ReplacementPmt);
            result.AddRange(pmtPackets);
            return result;
        }
    }
}
