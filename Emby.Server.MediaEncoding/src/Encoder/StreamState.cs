using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Logging;

namespace Emby.Server.MediaEncoding.Encoder
{
    /// <summary>
    /// The encoding job of a stream request (HLS): the segments ffmpeg has finished, the job it runs
    /// in and the request's URLs.
    /// </summary>
    public class StreamState : EncodingJobInfo, IDisposable
    {
        private readonly List<SegmentedStreamSegmentInfo> segments = new List<SegmentedStreamSegmentInfo>();

        public StreamState(ILogger logger, IMediaSourceManager mediaSourceManager, TranscodingJobType jobType)
            : base(logger, mediaSourceManager, jobType)
        {
        }

        public StreamRequest Request
        {
            get => (StreamRequest)BaseRequest;
            set => BaseRequest = value;
        }

        /// <summary>
        /// How many segments the playlist that ffmpeg writes keeps; 0: all.
        /// </summary>
        public int HlsListSize { get; set; }

        public string AbsoluteUri { get; set; }

        public string ManifestAbsoluteUri { get; set; }

        public TranscodingJob TranscodingJob { get; set; }

        public SegmentedStreamSegmentInfo[] Segments
        {
            get
            {
                lock (segments)
                {
                    return segments.ToArray();
                }
            }
        }

        public override void ReportSegmentComplete(string name, int index, double? start, double? end, double duration, string path)
        {
            lock (segments)
            {
                segments.RemoveAll(s => s.SequenceNumber == index);
                segments.Add(new SegmentedStreamSegmentInfo
                {
                    Path = path,
                    FileName = Path.GetFileName(path),
                    SequenceNumber = index,
                    Duration = TimeSpan.FromSeconds(duration),
                    IsClosed = true,
                });
                segments.Sort((a, b) => a.SequenceNumber.CompareTo(b.SequenceNumber));
            }
        }

        public override void ReportTranscodingProgress(TimeSpan? transcodingStartPosition, TimeSpan? transcodingPosition, float framerate, double? percentComplete, long bytesTranscoded, int? bitRate, MediaBrowser.Model.ProcessRun.Metrics.ProcessStatistics processStatistics, int? currentThrottle)
        {
            if (TranscodingJob is not null && transcodingPosition.HasValue)
            {
                TranscodingJob.TranscodingPositionTicks = transcodingPosition.Value.Ticks + (transcodingStartPosition?.Ticks ?? 0);
            }

            base.ReportTranscodingProgress(transcodingStartPosition, transcodingPosition, framerate, percentComplete, bytesTranscoded, bitRate, processStatistics, currentThrottle);
        }

        /// <summary>
        /// Ends the use of the state by one request. The running job stays: EncodingManager stops
        /// it. With deleteFiles the output directory of the job is removed once its ffmpeg has exited;
        /// with releaseState a live stream that the state opened is let go.
        /// </summary>
        public void Dispose(bool releaseState, bool deleteFiles)
        {
            if (deleteFiles && TranscodingJob is { HasExited: true, Path: { } path } && Directory.Exists(Path.GetDirectoryName(path)))
            {
                Directory.Delete(Path.GetDirectoryName(path), true);
            }

            if (releaseState)
            {
                TranscodingJob = null;
                if (MediaSource is { RequiresClosing: true, LiveStreamId: { } liveStreamId })
                {
                    MediaSource.RequiresClosing = false;
                    MediaSourceManager.CloseLiveStream(liveStreamId).GetAwaiter().GetResult();
                }
            }
        }

        public void Dispose()
        {
            Dispose(false, false);
        }
    }
}
