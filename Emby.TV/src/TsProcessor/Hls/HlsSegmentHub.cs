/*
 * Keeps the numbered list of HLS segments for one output and moves each one through its states. A
 * NextUp segment is always created ahead of need and kept as the last list entry.
 * GetNextSegmentForWriting turns that segment InProgress and creates the next one. FinishSegment
 * makes a segment Available and deletes the older ones that fall outside the maximum sequence
 * length. Entries are only appended, each numbered one past the previous NextUp segment and
 * starting from 0, so a segment's list index equals its SegmentNumber and deleted segments stay in
 * the list as Removed. Every event is raised on a thread-pool task, so handlers never run inside
 * syncObj.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Emby.TV.Dtv.Model.Options;
using Emby.TV.TsProcessor.Common;
using Emby.TV.TsProcessor.Hls.Enums;
using Emby.TV.TsProcessor.Hls.Renditions;
using Emby.TV.TsProcessor.Hls.Segments;
using Emby.TV.TsProcessor.Hls.Segments.IO;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Logging;
using Emby.TV.Dtv.Model.Decoding;

namespace Emby.TV.TsProcessor.Hls
{
    public class HlsSegmentHub : IDisposable
    {
        private readonly List<HlsSourceSegment> segments;
        private readonly Luid instanceId;
        private readonly HlsOutputOptions hlsOutputOptions;
        private readonly ProgramDecodingContext programDecodingContext;
        private readonly TimeSpan defaultDuration;
        /// <summary>
        /// Only one rendition, id 0, is added in the constructor; each segment opens one file per
        /// entry here.
        /// </summary>
        private readonly HlsRenditionList renditions;
        private readonly SegmentFileManager segmentFileManager;
        private readonly object syncObj = new object();
        private readonly ILogger logger;

        /// <summary>
        /// The segment waiting for data; it is the last entry in segments until Dispose sets it to
        /// null.
        /// </summary>
        private HlsSourceSegment nextUpSegment;

        public HlsSegmentHub(Luid instanceId, HlsOutputOptions hlsOutputOptions, ProgramDecodingContext programDecodingContext, SegmentFileManager fileManager, ILogger logger)
        {
            this.instanceId = instanceId;
            this.hlsOutputOptions = hlsOutputOptions;
            this.programDecodingContext = programDecodingContext;
            // SegmentLength is read as seconds, e.g. 6 gives a six-second default duration for
            // every new segment.
            defaultDuration = TimeSpan.FromSeconds(hlsOutputOptions.SegmentLength);
            this.logger = logger;

            renditions = new HlsRenditionList();
            renditions.Add(new HlsRendition(0, programDecodingContext));

            segments = new List<HlsSourceSegment>();
            segmentFileManager = fileManager;

            // Creates segment 0 with status NextUp, so a writer can take a segment straight after
            // construction.
            CreateNextUpSegment();
        }

        public event EventHandler<bool> IsOpenChanged;
        public event EventHandler<HlsSourceSegment> NewNextUpSegment;
        public event EventHandler<HlsSourceSegment> InProgressSegmentAdded;
        public event EventHandler<HlsSourceSegment> SegmentComplete;
        public event EventHandler<HlsSourceSegment> SegmentRemoved;

        public bool IsOpen { get; private set; }

        public List<HlsSourceSegment> AvailableSegments
        {
            get
            {
                lock (syncObj)
                {
                    // Returns a copy, so callers can enumerate it without the lock; NextUp and
                    // InProgress segments are included because only Removed ones are filtered out.
                    return segments.Where(e => e.Status != SegmentStatus.Removed).ToList();
                }
            }
        }

        public HlsSourceSegment LatestAvailableSegment
        {
            get
            {
                lock (syncObj)
                {
                    // Scans from the newest end, so the first Available hit is the most recently
                    // finished segment; returns null while none has finished.
                    for (int i = segments.Count - 1; i >= 0; i--)
                    {
                        if (segments[i].Status == SegmentStatus.Available)
                        {
                            return segments[i];
                        }
                    }

                    return null;
                }
            }
        }

        public HlsSourceSegment LatestSegment
        {
            get
            {
                lock (syncObj)
                {
                    // Count - 2 skips the NextUp entry at the end and gives the segment most
                    // recently handed out for writing, whatever its status unless Removed; with a
                    // single entry the index is -1 and null is returned.
                    int i = segments.Count - 2;
                    if (i >= 0 && segments[i].Status != SegmentStatus.Removed)
                    {
                        return segments[i];
                    }

                    return null;
                }
            }
        }

        public HlsSourceSegment NextUpSegment
        {
            get
            {
                lock (syncObj)
                {
                    return nextUpSegment;
                }
            }
        }

        public HlsOutputOptions OutputOptions => hlsOutputOptions;

        public string SegmentFolderName => segmentFileManager.SegmentFolderName;

        public TimeSpan DefaultDuration => defaultDuration;

        public ProgramDecodingContext ProgramDecodingContext => programDecodingContext;

        public List<HlsSourceSegment> GetSegmentRange(int startNumber, int? count = null)
        {
            lock (syncObj)
            {
                // Because index equals segment number, startNumber 5 with count 3 returns segments
                // 5, 6 and 7; removed segments are included, and a start past the end gives an
                // empty list.
                return (count == null)
                    ? segments.Skip(startNumber).ToList()
                    : segments.Skip(startNumber).Take(count.Value).ToList();
            }
        }

        public HlsSourceSegment GetSegment(int segmentNumber)
        {
            lock (syncObj)
            {
                // Numbers at or past Count return null; negative numbers are not checked here.
                if (segmentNumber < segments.Count)
                {
                    return segments[segmentNumber];
                }

                return null;
            }
        }

        public virtual void FinishSegment(HlsSourceSegment segment)
        {
            // Finish closes the segment's files and marks it Available; its RelativeTime then
            // anchors the pruning window below.
            segment.Finish();

            CheckRemoveObsoleteSegments(segment);

            RaiseSegmentComplete(segment);
        }

        public virtual void OpenOutput()
        {
            IsOpen = true;
            RaiseIsOpenChanged();
        }

        public virtual void CloseOutput()
        {
            IsOpen = false;
            RaiseIsOpenChanged();

            // Finishing the NextUp segment first leaves it Available, so the loop below does not
            // finish it a second time.
            nextUpSegment?.Finish();

            lock (syncObj)
            {
                // Walks from newest to oldest, finishing any segment still being written or
                // waiting and then disposing every entry; Dispose sets status Removed, so
                // afterwards AvailableSegments is empty while the files stay on disk.
                for (int i = segments.Count - 1; i >= 0; i--)
                {
                    HlsSourceSegment targetSegment = segments[i];

                    if (targetSegment.Status == SegmentStatus.InProgress || targetSegment.Status == SegmentStatus.NextUp)
                    {
                        targetSegment.Finish();
                    }

                    targetSegment.Dispose();
                }
            }
        }

        public SegmentDataAccessor GetSegmentAccessorFromFileName(string segmentFileName)
        {
            // Matches only the primary accessor's file name among non-removed segments and returns
            // null when none matches.
            return AvailableSegments.FirstOrDefault(e => e.PrimaryAccessor.FileName == segmentFileName)?.PrimaryAccessor;
        }

        public virtual void Dispose()
        {
            IsOpen = false;
            RaiseIsOpenChanged();

            // Once nextUpSegment is null, GetNextSegmentForWriting returns null, so no further
            // segment is handed out.
            nextUpSegment?.Dispose();
            nextUpSegment = null;

            lock (syncObj)
            {
                for (int i = segments.Count - 1; i >= 0; i--)
                {
                    segments[i].Dispose();
                }
            }
        }

        internal HlsSourceSegment GetNextSegmentForWriting(HlsSegmentSettings segmentSettings)
        {
            lock (syncObj)
            {
                // Taking the segment, stamping it and creating its successor happen under one
                // lock, so two writers never receive the same segment.
                HlsSourceSegment segment = nextUpSegment;

                if (segment == null)
                {
                    return null;
                }

                // Copies timing and flags from the settings but not Duration, which keeps its
                // current value.
                segment.UpdateData(segmentSettings);
                segment.Status = SegmentStatus.InProgress;

                RaiseInProgressSegmentAdded(segment);

                // The new NextUp segment gets this segment's number plus one and opens its files
                // immediately.
                CreateNextUpSegment();

                return segment;
            }
        }

        /// <summary>
        /// Callers must hold syncObj or be the constructor, because this writes nextUpSegment and
        /// the list without locking; numbering starts at 0 when there is no previous NextUp
        /// segment.
        /// </summary>
        protected void CreateNextUpSegment()
        {
            HlsSourceSegment segment = new HlsSourceSegment(
                (nextUpSegment?.SegmentNumber ?? -1) + 1,
                DefaultDuration,
                instanceId,
                logger);

            segment.InitializeOutput(segmentFileManager, renditions);

            nextUpSegment = segment;
            segments.Add(segment);

            RaiseNewNextupSegment(nextUpSegment);
        }

        protected void RaiseIsOpenChanged()
        {
            // Like the other Raise methods, this runs handlers on a thread-pool task rather than
            // on the caller's thread, so the order in which different events reach handlers is not
            // fixed; the task is passed to FireAndForget with the logger.
            Task.Run(() => IsOpenChanged?.Invoke(this, IsOpen)).FireAndForget(logger);
        }

        protected void RaiseNewNextupSegment(HlsSourceSegment segment)
        {
            Task.Run(() => NewNextUpSegment?.Invoke(this, segment)).FireAndForget(logger);
        }

        protected void RaiseInProgressSegmentAdded(HlsSourceSegment segment)
        {
            Task.Run(() => InProgressSegmentAdded?.Invoke(this, segment)).FireAndForget(logger);
        }

        protected void RaiseSegmentComplete(HlsSourceSegment segment)
        {
            Task.Run(() => SegmentComplete?.Invoke(this, segment)).FireAndForget(logger);
        }

        protected void RaiseSegmentRemoved(HlsSourceSegment segment)
        {
            Task.Run(() => SegmentRemoved?.Invoke(this, segment)).FireAndForget(logger);
        }

        private void CheckRemoveObsoleteSegments(HlsSourceSegment segment)
        {
            // Skipped when RelativeTime is zero or negative, for example for a segment whose
            // settings never set a relative time.
            if (segment.RelativeTime > TimeSpan.Zero)
            {
                // Example: a segment at 90 s with a 60 s maximum sequence length gives 30 s, and
                // earlier segments starting before 30 s are deleted.
                TimeSpan oldestAllowed = segment.RelativeTime.Subtract(hlsOutputOptions.MaximumSequenceLength);

                lock (syncObj)
                {
                    for (int i = 0; i < segments.Count; i++)
                    {
                        HlsSourceSegment targetSegment = segments[i];

                        // Segments are in time order, so the first one inside the window ends the
                        // scan and everything after it is kept.
                        if (targetSegment.RelativeTime >= oldestAllowed)
                        {
                            return;
                        }

                        // Deleted segments stay in the list, so they are skipped here rather than
                        // deleted again.
                        if (targetSegment.Status == SegmentStatus.Removed)
                        {
                            continue;
                        }

                        targetSegment.DeleteSegment();
                        RaiseSegmentRemoved(targetSegment);
                    }
                }
            }
        }
    }
}
