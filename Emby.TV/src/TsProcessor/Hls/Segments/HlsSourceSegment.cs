/*
 * Represents one numbered HLS segment and fans its data out to one file accessor per rendition.
 * InitializeOutput must run once before any writes to create and open the accessors. WritePacket
 * then sends each packet to all of them, and Finish, DeleteSegment or Dispose ends them. Status
 * starts at NextUp, is set to InProgress by the hub, becomes Available after Finish and becomes
 * Removed after DeleteSegment or Dispose.
 */
using System;
using System.Collections.Generic;
using Emby.TV.Dtv.Model.Packets;
using Emby.TV.TsProcessor.Hls.Enums;
using Emby.TV.TsProcessor.Hls.Renditions;
using Emby.TV.TsProcessor.Hls.Segments.IO;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Logging;

namespace Emby.TV.TsProcessor.Hls.Segments
{
    public class HlsSourceSegment : IDisposable
    {
        private readonly Luid instanceId;
        private readonly ILogger logger;
        /// <summary>
        /// Fixed room for 20 accessors; dataAccessorCount tracks how many slots are used, and a
        /// 21st AddDataAccessor call throws IndexOutOfRangeException.
        /// </summary>
        private readonly SegmentDataAccessorBase[] dataAccessors;
        private int dataAccessorCount;
        private bool isInitialized;

        public HlsSourceSegment(
            int segmentNumber,
            TimeSpan defaultDuration,
            Luid instanceId,
            ILogger logger)
        {
            this.instanceId = instanceId;
            this.logger = logger;

            SegmentNumber = segmentNumber;
            // Starts at the hub's default duration; UpdateData leaves it unchanged, and Finish
            // passes it to every accessor.
            Duration = defaultDuration;
            dataAccessors = new SegmentDataAccessorBase[20];
            dataAccessorCount = 0;

            Parts = new List<HlsSourcePart>(12);
            Status = SegmentStatus.NextUp;
        }

        public int SegmentNumber { get; }

        public TimeSpan PtsTime { get; private set; }

        public DateTimeOffset? WallClockStartTime { get; internal set; }

        public TimeSpan RelativeTime { get; internal set; }

        public TimeSpan Duration { get; internal set; }

        public bool IsGap { get; internal set; }

        public bool IsDiscontinuity { get; internal set; }

        public SegmentStatus Status { get; internal set; }

        public SegmentDataAccessor PrimaryAccessor { get; private set; }

        public bool HasParts => Parts.Count > 0;

        public List<HlsSourcePart> Parts { get; }

        /// <summary>
        /// Returns a new object on each call, so changing the result does not alter the segment.
        /// </summary>
        public HlsSegmentSettings GetSettings()
        {
            HlsSegmentSettings settings = new HlsSegmentSettings
            {
                Duration = Duration, 
                IsDiscontinuity = IsDiscontinuity, 
                IsGap = IsGap, 
                PtsTime = PtsTime, 
                WallClockStartTime = WallClockStartTime, 
                RelativeTime = RelativeTime
            };

            return settings;
        }

        public void WritePacket(TsPacket tsPacket)
        {
            // Before InitializeOutput no accessors exist, so packets are dropped.
            for (int i = 0; i < dataAccessorCount; i++)
            {
                dataAccessors[i].WritePacket(tsPacket);
            }
        }

        public void InitializeOutput(SegmentFileManager segmentFileManager, HlsRenditionList renditions)
        {
            // A second call throws, so a segment never opens its files twice.
            if (isInitialized)
                throw new InvalidOperationException($"{nameof(HlsSourceSegment)} is already initialized.");
            isInitialized = true;

            logger.Debug("Segment {0} Initialized", SegmentNumber);
            foreach (HlsRendition rendition in renditions)
            {
                SegmentDataAccessor item = new SegmentDataAccessor(SegmentNumber, segmentFileManager, rendition, logger);

                // The first rendition's accessor becomes primary; it is the one the hub looks up
                // by file name.
                if (PrimaryAccessor == null)
                {
                    PrimaryAccessor = item;
                }

                // Initialize opens the output file before the accessor is added; if opening
                // throws, the accessor is not added.
                item.Initialize();

                AddDataAccessor(item);
            }
        }

        public void Finish()
        {
            for (int i = 0; i < dataAccessorCount; i++)
            {
                dataAccessors[i].Finish(Duration);
            }

            // Set only after every accessor has closed its file, so an Available segment has its
            // file sizes recorded.
            Status = SegmentStatus.Available;

            logger.Debug("Segment {0} Finished - Duration {1}", SegmentNumber, Duration.ToString());
        }

        public void DeleteSegment()
        {
            Status = SegmentStatus.Removed;

            for (int i = 0; i < dataAccessorCount; i++)
            {
                SegmentDataAccessorBase dataAccessor = dataAccessors[i];
                // The accessor is disposed before its file is deleted, so its write stream is
                // already closed when the delete runs.
                dataAccessor.Dispose();
                if (dataAccessor is SegmentDataAccessor sda)
                {
                    sda.DeleteSegmentFile();
                }
            }

            logger.Debug("Segment {0} Deleted", SegmentNumber);
        }

        public void Dispose()
        {
            // Unlike DeleteSegment, this closes the streams and marks the segment Removed but
            // leaves its files on disk.
            Status = SegmentStatus.Removed;

            for (int i = 0; i < dataAccessorCount; i++)
            {
                dataAccessors[i].Dispose();
            }
        }

        public void AddDataAccessor(SegmentDataAccessorBase accessor)
        {
            dataAccessors[dataAccessorCount++] = accessor;
        }

        /// <summary>
        /// Called by the hub under its lock when the segment is handed out for writing.
        /// </summary>
        internal void UpdateData(HlsSegmentSettings settings)
        {
            PtsTime = settings.PtsTime;
            WallClockStartTime = settings.WallClockStartTime;
            RelativeTime = settings.RelativeTime;
            IsGap = settings.IsGap;
            IsDiscontinuity = settings.IsDiscontinuity;
        }
    }
}
