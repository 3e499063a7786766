// Stand-in for the server core: the base of a tuner's live stream. Its content is the stream's files, read in order
// while they grow; the stream closes through OnClose.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.LiveTv;
using MediaBrowser.Model.Logging;

namespace MediaBrowser.Controller.LiveTv
{
    public class LiveStream : ILiveStream
    {
        /// <summary>The pause after a read that found no new data.</summary>
        public const int EmptyReadDelayMs = 50;

        public LiveStream(MediaSourceInfo mediaSource, TunerHostInfo tunerHostInfo, IFileSystem fileSystem, ILogger logger, IServerApplicationPaths appPaths)
        {
            MediaSource = mediaSource;
            TunerHostId = tunerHostInfo?.Id;
            FileSystem = fileSystem;
            Logger = logger;
            AppPaths = appPaths;
            UniqueId = Guid.NewGuid().ToString("N");
        }

        public MediaSourceInfo MediaSource { get; set; }

        public string TunerHostId { get; }

        public string UniqueId { get; }

        public string OriginalStreamId { get; set; }

        public bool EnableStreamSharing { get; set; }

        public DateTime DateOpened { get; protected set; }

        public Func<Task> OnClose { get; set; }

        public CancellationTokenSource LiveStreamCancellationTokenSource { get; } = new CancellationTokenSource();

        protected IFileSystem FileSystem { get; }

        protected ILogger Logger { get; }

        protected IServerApplicationPaths AppPaths { get; }

        /// <summary>How many reads in a row may find no new data before the stream counts as ended.</summary>
        protected virtual int EmptyReadLimit => 20;

        public virtual Task Open(CancellationToken openCancellationToken)
        {
            DateOpened = DateTime.UtcNow;
            return Task.CompletedTask;
        }

        public async Task Close()
        {
            LiveStreamCancellationTokenSource.Cancel();
            if (OnClose != null)
            {
                await OnClose().ConfigureAwait(false);
            }
        }

        /// <summary>The files that hold the stream, in order.</summary>
        protected virtual List<string> GetStreamFilePaths() => new List<string>();

        /// <summary>Copies the stream's files in order to the target, following the last one as it grows: a file is done
        /// when the next one exists, the stream when EmptyReadLimit reads in a row find nothing new.</summary>
        public async Task CopyToAsync(Stream target, CancellationToken cancellationToken)
        {
            var buffer = new byte[81920];
            for (var index = 0; index < GetStreamFilePaths().Count; index++)
            {
                using var file = new FileStream(GetStreamFilePaths()[index], FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
                for (var emptyReads = 0; emptyReads < EmptyReadLimit;)
                {
                    var read = await file.ReadAsync(buffer, cancellationToken).ConfigureAwait(false);
                    if (read > 0)
                    {
                        await target.WriteAsync(buffer.AsMemory(0, read), cancellationToken).ConfigureAwait(false);
                        emptyReads = 0;
                    }
                    else if (index + 1 < GetStreamFilePaths().Count)
                    {
                        break;
                    }
                    else
                    {
                        emptyReads++;
                        await Task.Delay(EmptyReadDelayMs, cancellationToken).ConfigureAwait(false);
                    }
                }
            }
        }

        public Task DeleteTempFiles()
        {
            foreach (var path in GetStreamFilePaths())
            {
                try
                {
                    File.Delete(path);
                }
                catch (IOException ex)
                {
                    Logger.ErrorException("Error deleting live stream file {0}", ex, path);
                }
            }

            return Task.CompletedTask;
        }
    }
}
