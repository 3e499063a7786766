/*
 * Presents a tuner recording file on disk as a shareable live stream that clients read through the
 * local HTTP API. The constructor seeds the segment list with the given file as sequence 0. When
 * multi-file support is on, opening starts a 300 ms timer. Each tick rescans the file's directory
 * for files with the same name prefix and extension, appends new ones and marks all but the newest
 * as closed. GetStreamFiles hands that list to the base class, closing stops the timer, and
 * deleting temporary files can be switched off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Library;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.LiveTv;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.ServerCore;

namespace Emby.LiveTV.TunerHosts
{
    public class SharedFileStream : LiveStream
    {
        private readonly IServerApplicationHost _appHost;
        private string _originalFilePath;
        private Timer _timer;
        public bool EnableMultiFileSupport { get; set; }

        /// <summary>
        /// Segments in ascending sequence number; the timer appends to this list, and
        /// GetStreamFiles returns this same instance.
        /// </summary>
        private List<SegmentedStreamSegmentInfo> files = new List<SegmentedStreamSegmentInfo>();

        public bool DeleteFilesOnClose { get; set; } = true;

        public SharedFileStream(
            MediaSourceInfo mediaSource,
            TunerHostInfo tunerHostInfo,
            string filePath,
            LiveTvManager liveTvManager,
            IFileSystem fileSystem,
            ILogger logger,
            IServerApplicationPaths appPaths,
            IServerApplicationHost appHost,
            IStreamHelper streamHelper)
            : base(
                  mediaSource, 
                  tunerHostInfo, 
                  liveTvManager, 
                  fileSystem, 
                  logger, 
                  appPaths, 
                  streamHelper)
        {
            _appHost = appHost;
            EnableStreamSharing = true;
            _originalFilePath = filePath;

            SegmentedStreamSegmentInfo info = new SegmentedStreamSegmentInfo();
            info.Path = filePath;
            info.FileName = Path.GetFileName(filePath);
            info.SequenceNumber = 0;

            files.Add(info);
        }

        public override bool SupportsCopyTo => true;

        protected override async Task OpenInternal(CancellationToken openCancellationToken)
        {
            // Consumers are pointed at the local server's live-stream-files endpoint for this
            // stream's UniqueId rather than at the file path itself.
            MediaSource.Path = _appHost.GetLocalApiUrl("127.0.0.1") + "/LiveTv/LiveStreamFiles/" + UniqueId +
                               "/stream.ts";
            MediaSource.Protocol = MediaProtocol.Http;
            MediaSource.IsRemote = false;
            MediaSource.RequiresLooping = false;
            MediaSource.SupportsDirectPlay = false;
            MediaSource.SupportsDirectStream = true;
            MediaSource.SupportsTranscoding = true;

            // The null check keeps a repeated open from starting a second timer.
            if (EnableMultiFileSupport && _timer == null)
            {
                _timer = new Timer(OnTimerCallback, null, TimeSpan.FromMilliseconds(300), TimeSpan.FromMilliseconds(300));
            }

            try
            {
                await AddMediaInfoWithProbe(true, openCancellationToken).ConfigureAwait(false);
            }
            catch
            {
                // If probing fails, the timer is stopped before rethrowing, so the failed stream
                // does not keep rescanning the directory.
                DisposeTimer();
                throw;
            }
        }

        private void OnTimerCallback(object state)
        {
            UpdateFiles();
        }

        private void UpdateFiles()
        {
            var path = _originalFilePath;

            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            var filename = Path.GetFileNameWithoutExtension(path);
            var extension = Path.GetExtension(path);
            var directory = FileSystem.GetDirectoryName(path);

            try
            {
                // Files match by case-insensitive name prefix plus extension and are ordered by
                // creation time, then by name. For example, rec.ts, rec_1.ts and rec_2.ts come out
                // in the order they were created.
                var filePaths = FileSystem.GetFiles(directory, new[] {extension}, true, false)
                    .Where(i =>
                        i.Name.StartsWith(filename, StringComparison.OrdinalIgnoreCase))
                    .OrderBy(i => i.CreationTimeUtc)
                    .ThenBy(i => i.Name)
                    .Select(i => i.FullName)
                    .ToList();

                var max = filePaths.Count - 1;

                for (var i = 0; i <= max; i++)
                {
                    var currentPath = filePaths[i];
                    // Every file except the last in the ordered list counts as finished. With
                    // three files, indexes 0 and 1 are completed and index 2 stays open; an empty
                    // result changes nothing.
                    var isCompleted = i < max;
                    AddOrUpdateFile(currentPath, isCompleted);
                }
            }
            catch (DirectoryNotFoundException)
            {
                // Don't spam the log if the folder is about to be deleted by the owner of this stream
            }
            catch (Exception ex)
            {
                Logger.ErrorException("Error in UpdateFiles", ex);
            }
        }

        private void AddOrUpdateFile(string path, bool completed)
        {
            // Finished files get a fixed ten-minute duration, and the still-open file gets zero.
            var duration = completed ? TimeSpan.FromMinutes(10) : TimeSpan.Zero;

            foreach (var file in files)
            {
                if (string.Equals(file.Path, path, StringComparison.OrdinalIgnoreCase))
                {
                    // Once a segment is closed, later scans leave its state and duration
                    // unchanged; a matching path never adds a duplicate entry.
                    if (!file.IsClosed)
                    {
                        file.IsClosed = completed;
                        file.Duration = duration;
                    }
                    return;
                }
            }

            // A new file takes the last entry's sequence number plus one. Because the constructor
            // adds sequence 0 first, the first newly found file becomes 1; the original file
            // itself is matched by path and not re-added.
            var lastFile = files.LastOrDefault();

            var info = new SegmentedStreamSegmentInfo();
            info.Path = path;
            info.FileName = Path.GetFileName(path);
            info.IsClosed = completed;
            info.Duration = duration;
            info.SequenceNumber = (lastFile?.SequenceNumber ?? 0) + 1;

            files.Add(info);
        }

        public override Task DeleteTempFiles()
        {
            // With deletion disabled, the files stay on disk and the base cleanup is skipped
            // entirely.
            if (!DeleteFilesOnClose)
            {
                return Task.CompletedTask;
            }
            
            return base.DeleteTempFiles();
        }

        private void DisposeTimer()
        {
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
        }

        protected override void CloseInternal()
        {
            base.CloseInternal();
            // The timer is stopped after the base close; DisposeTimer does nothing when no timer
            // was started.
            DisposeTimer();
        }

        protected override List<SegmentedStreamSegmentInfo> GetStreamFiles()
        {
            // Returns the live list, not a copy, so callers see entries that the timer appends
            // later.
            return files;
        }
    }
}
