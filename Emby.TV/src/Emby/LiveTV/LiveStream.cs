using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.LiveTv;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.LiveTv;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.ServerCore;

namespace Emby.LiveTV
{
    /// <summary>
    /// The base of the tuner hosts' live streams. Open runs OpenInternal, Close cancels the stream
    /// and runs CloseInternal and OnClose. The stream's content is its files (GetStreamFiles), which
    /// CopyToAsync reads in order, following the last one while the source goes on.
    /// </summary>
    public abstract class LiveStream : ILiveStream
    {
        /// <summary>The pause after a read that found no new data.</summary>
        private const int EmptyReadDelayMs = 100;

        protected LiveStream(MediaSourceInfo mediaSource, TunerHostInfo tunerHostInfo, LiveTvManager liveTvManager, IFileSystem fileSystem, ILogger logger, IServerApplicationPaths appPaths, IStreamHelper streamHelper)
        {
            MediaSource = mediaSource;
            TunerHostId = tunerHostInfo?.Id;
            LiveTvManager = liveTvManager;
            FileSystem = fileSystem;
            Logger = logger;
            AppPaths = appPaths;
            StreamHelper = streamHelper;
            UniqueId = Guid.NewGuid().ToString("N");
        }

        public MediaSourceInfo MediaSource { get; set; }

        public string TunerHostId { get; }

        public string UniqueId { get; }

        public string OriginalStreamId { get; set; }

        public bool EnableStreamSharing { get; set; }

        /// <summary>Set when the stream's files are segments that the host can serve as a playlist.</summary>
        public bool SupportsPlaybackSegments { get; set; }

        public DateTime DateOpened { get; private set; }

        public Func<Task> OnClose { get; set; }

        public CancellationTokenSource LiveStreamCancellationTokenSource { get; } = new CancellationTokenSource();

        public virtual bool SupportsCopyTo => false;

        protected virtual bool IsSourceComplete => false;

        protected LiveTvManager LiveTvManager { get; }

        protected IFileSystem FileSystem { get; }

        protected ILogger Logger { get; }

        protected IServerApplicationPaths AppPaths { get; }

        protected IStreamHelper StreamHelper { get; }

        public async Task Open(CancellationToken openCancellationToken)
        {
            DateOpened = DateTime.UtcNow;
            await OpenInternal(openCancellationToken).ConfigureAwait(false);
        }

        public async Task Close()
        {
            LiveStreamCancellationTokenSource.Cancel();
            CloseInternal();
            if (OnClose != null)
            {
                await OnClose().ConfigureAwait(false);
            }
        }

        protected virtual Task OpenInternal(CancellationToken openCancellationToken) => Task.CompletedTask;

        protected virtual void CloseInternal()
        {
        }

        protected virtual List<SegmentedStreamSegmentInfo> GetStreamFiles() => GetStreamFiles(out _);

        protected virtual List<SegmentedStreamSegmentInfo> GetStreamFiles(out int? lastEvictedSequenceNumber)
        {
            lastEvictedSequenceNumber = null;
            return new List<SegmentedStreamSegmentInfo>();
        }

        /// <summary>The stream's files in order, for the host's file routes.</summary>
        public List<SegmentedStreamSegmentInfo> GetFiles() => GetStreamFiles();

        public virtual Task DeleteTempFiles()
        {
            foreach (var file in GetStreamFiles())
            {
                try
                {
                    FileSystem.DeleteFile(file.Path);
                }
                catch (Exception ex)
                {
                    Logger.ErrorException("Error deleting live stream file {0}", ex, file.Path);
                }
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Copies the files in order to the target. A file is done when a later one exists; the last
        /// is followed while it grows until the source is complete or the stream is closed.
        /// </summary>
        public async Task CopyToAsync(Stream target, CancellationToken cancellationToken)
        {
            using var linked = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, LiveStreamCancellationTokenSource.Token);
            var token = linked.Token;
            var buffer = new byte[81920];
            long? nextSequence = null;
            while (!token.IsCancellationRequested)
            {
                var files = GetStreamFiles();
                var file = files.FirstOrDefault(f => nextSequence == null || f.SequenceNumber >= nextSequence);
                if (file == null)
                {
                    if (IsSourceComplete)
                    {
                        return;
                    }

                    await Task.Delay(EmptyReadDelayMs, token).ConfigureAwait(false);
                    continue;
                }

                nextSequence = file.SequenceNumber + 1;
                using var input = new FileStream(file.Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
                while (true)
                {
                    var read = await input.ReadAsync(buffer, token).ConfigureAwait(false);
                    if (read > 0)
                    {
                        await target.WriteAsync(buffer.AsMemory(0, read), token).ConfigureAwait(false);
                        continue;
                    }

                    var current = GetStreamFiles();
                    if (file.IsClosed || current.Any(f => f.SequenceNumber > file.SequenceNumber) || IsSourceComplete)
                    {
                        // A last read catches what was written before the file was closed.
                        read = await input.ReadAsync(buffer, token).ConfigureAwait(false);
                        if (read > 0)
                        {
                            await target.WriteAsync(buffer.AsMemory(0, read), token).ConfigureAwait(false);
                            continue;
                        }

                        break;
                    }

                    await Task.Delay(EmptyReadDelayMs, token).ConfigureAwait(false);
                }

                if (IsSourceComplete && !GetStreamFiles().Any(f => f.SequenceNumber >= nextSequence))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Probes the stream (its ProbePath when set, else its Path) through the server's media probe
        /// and takes the container, streams and bit rate from the result. The probe runs whatever
        /// forceProbe says: this base keeps no earlier result to reuse.
        /// </summary>
        protected async Task AddMediaInfoWithProbe(bool forceProbe, CancellationToken cancellationToken)
        {
            var probeSource = new MediaSourceInfo
            {
                Id = MediaSource.Id,
                Path = MediaSource.ProbePath ?? MediaSource.Path,
                Protocol = MediaSource.ProbeProtocol ?? MediaSource.Protocol,
                Container = MediaSource.Container,
                IsInfiniteStream = MediaSource.IsInfiniteStream,
            };

            var info = await LiveTvManager.ProbeLiveStream(probeSource, cancellationToken).ConfigureAwait(false);
            if (info == null)
            {
                Logger.Warn("No media probe is available for live stream {0}", UniqueId);
                return;
            }

            MediaSource.Container = info.Container ?? MediaSource.Container;
            MediaSource.Bitrate = info.Bitrate ?? MediaSource.Bitrate;
            if (info.MediaStreams.Count > 0)
            {
                MediaSource.MediaStreams = info.MediaStreams;
            }

            MediaSource.InferTotalBitrate();
        }
    }
}
