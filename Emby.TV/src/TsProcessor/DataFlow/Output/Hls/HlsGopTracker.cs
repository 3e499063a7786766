/*
 * Decides, packet by packet, where an HLS stream should be cut into segments, and only ever cuts
 * at a video split point. It keeps the time of the last cut and a running average of segment
 * lengths. When that average exceeds the target, it cuts one average GOP early to pull lengths
 * back down. Callers can force a cut at the next split point, optionally marked as a
 * discontinuity, and a backwards PTS jump forces such a cut on its own.
 */
using System;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Packets;

namespace Emby.TV.TsProcessor.DataFlow.Output.Hls
{
    public class HlsGopTracker
    {
        private TimeSpan lastSplitTime;
        private long durationsTotalTicks;
        private int durationValueCount;
        private long lastObservedSplitPacketId = -1;
        private TimeSpan? lastObservedSplitTime;
        private bool splitAtNextVideoPoint;
        private bool discontinuityAtNextVideoPoint;

        /// <summary>
        /// Starts with a forced cut at the first split point and seeds the average with one value
        /// equal to the target length; for example, a 6 s target gives a 2.4 s minimum.
        /// </summary>
        public HlsGopTracker(int targetSegmentLength, ProgramDecodingContext programDecodingContext)
        {
            TargetSegmentLength = TimeSpan.FromSeconds(targetSegmentLength);
            MinimumSegmentLength = TimeSpan.FromSeconds(0.4 * targetSegmentLength);
            ProgramDecodingContext = programDecodingContext;
            lastSplitTime = TimeSpan.Zero;

            splitAtNextVideoPoint = true;
            AddSplitDurationValue(TargetSegmentLength);
        }

        public TimeSpan TargetSegmentLength { get; }

        public TimeSpan MinimumSegmentLength { get; }

        public ProgramDecodingContext ProgramDecodingContext { get; }

        public bool ShouldCut(TsPacket tsPacket, out ulong pts, out bool isDiscontinuity)
        {
            pts = 0;
            isDiscontinuity = false;

            // No cut is possible until the program context has seen some split point.
            if (ProgramDecodingContext.LatestSplitPoint == null)
            {
                return false;
            }

            VideoSplitPoint? videoSplitPoint = tsPacket.VideoSplitPoint;

            if (videoSplitPoint != null)
            {
                // Only newer split points are compared, so the same point seen on several packets
                // cannot trigger a false backwards jump; an earlier PTS on a newer point means the
                // timeline went back.
                if (videoSplitPoint.PacketId > lastObservedSplitPacketId)
                {
                    if (lastObservedSplitTime.HasValue && videoSplitPoint.PtsTime < lastObservedSplitTime.Value)
                    {
                        splitAtNextVideoPoint = true;
                        discontinuityAtNextVideoPoint = true;
                    }

                    lastObservedSplitPacketId = videoSplitPoint.PacketId;
                    lastObservedSplitTime = videoSplitPoint.PtsTime;
                }

                if (splitAtNextVideoPoint)
                {
                    pts = videoSplitPoint.Pts;
                    isDiscontinuity = discontinuityAtNextVideoPoint;
                    splitAtNextVideoPoint = false;
                    discontinuityAtNextVideoPoint = false;
                    lastSplitTime = videoSplitPoint.PtsTime;
                    // A forced cut restarts the average from the single target-length seed, so
                    // lengths from before the jump do not skew it.
                    ResetDurationAverage();
                    return true;
                }

                TimeSpan timeSinceLastSplit = videoSplitPoint.PtsTime.Subtract(lastSplitTime);
                TimeSpan averageGopTime = ProgramDecodingContext.AverageGopDuration;
                TimeSpan averageDuration = GetAverageDuration();
                bool useLookAhead = averageDuration > TargetSegmentLength;
                bool shouldSplit = false;

                // Example with a 6 s target and a 2 s average GOP: at 4.5 s since the last cut,
                // look-ahead mode splits because 4.5 + 2 ≥ 6; otherwise it waits for a split point
                // at or past 6 s.
                if (useLookAhead)
                {
                    if (timeSinceLastSplit + averageGopTime >= TargetSegmentLength)
                    {
                        shouldSplit = true;
                    }
                }
                else
                {
                    if (timeSinceLastSplit >= TargetSegmentLength)
                    {
                        shouldSplit = true;
                    }
                }

                if (shouldSplit)
                {
                    pts = videoSplitPoint.Pts;

                    AddSplitDurationValue(timeSinceLastSplit);
                    lastSplitTime = videoSplitPoint.PtsTime;
                    return true;
                }
            }

            return false;
        }

        public void RequestCutAtNextVideoPoint()
        {
            splitAtNextVideoPoint = true;
        }

        public void RequestDiscontinuityCutAtNextVideoPoint()
        {
            splitAtNextVideoPoint = true;
            discontinuityAtNextVideoPoint = true;
        }

        private void ResetDurationAverage()
        {
            durationsTotalTicks = TargetSegmentLength.Ticks;
            durationValueCount = 1;
        }

        private void AddSplitDurationValue(TimeSpan duration)
        {
            durationsTotalTicks += duration.Ticks;
            durationValueCount++;
        }

        /// <summary>
        /// Integer average of all recorded lengths in ticks; the zero-count guard matters only if
        /// no value was ever added.
        /// </summary>
        private TimeSpan GetAverageDuration()
        {
            if (durationValueCount == 0)
            {
                return TimeSpan.Zero;
            }

            return TimeSpan.FromTicks(durationsTotalTicks / durationValueCount);
        }
    }
}
