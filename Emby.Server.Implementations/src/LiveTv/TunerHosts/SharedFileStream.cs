/*
 * Presents a recording file, or a series of files, as a live stream. The constructor keeps the
 * file path, and Open then points the media source at a loopback HTTP address keyed by UniqueId.
 * GetStreamFilePaths supplies the files behind the stream, and with EnableMultiFileSupport it
 * gathers later segments beside the first file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Net;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.LiveTv;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Diagnostics;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.LiveTv;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.Model.Serialization;
using MediaBrowser.Model.System;
using MediaBrowser.Model.Net;

namespace Emby.Server.Implementations.LiveTv.TunerHosts
{
    public class SharedFileStream : LiveStream, IDirectStreamProvider
    {
        private readonly IServerApplicationHost _appHost;

        private string _filePath;

        public bool EnableMultiFileSupport { get; set; }

        public SharedFileStream(MediaSourceInfo mediaSource, TunerHostInfo tunerHostInfo, string filePath, string originalStreamId, IFileSystem fileSystem, ILogger logger, IServerApplicationPaths appPaths, IServerApplicationHost appHost)
            : base(mediaSource, tunerHostInfo, fileSystem, logger, appPaths)
        {
            _appHost = appHost;
            OriginalStreamId = originalStreamId;
            EnableStreamSharing = true;
            _filePath = filePath;
        }

        public override Task Open(CancellationToken openCancellationToken)
        {
            // Open fails at once if the stream's own cancellation token has already been
            // cancelled.
            LiveStreamCancellationTokenSource.Token.ThrowIfCancellationRequested();

            // The file path stays in _filePath; clients get a loopback URL instead, for example
            // UniqueId "abc" gives ".../LiveTv/LiveStreamFiles/abc/stream.ts".
            MediaSource.Path = _appHost.GetLocalApiUrl("127.0.0.1") + "/LiveTv/LiveStreamFiles/" + UniqueId + "/stream.ts";
            MediaSource.Protocol = MediaProtocol.Http;

            DateOpened = DateTime.UtcNow;
            return Task.CompletedTask;
        }

        protected override int EmptyReadLimit
        {
            get
            {
                if (EnableMultiFileSupport)
                {
                    // In multi-file mode the limit rises to 60 in place of the base value.
                    return 60;
                }

                return base.EmptyReadLimit;
            }
        }

        protected override List<string> GetStreamFilePaths()
        {
            if (EnableMultiFileSupport)
            {
                // For example, _filePath "C:\rec\live.ts" gives the prefix "live" and the filter
                // ".ts", so live.ts and live1.ts in C:\rec both match; they are ordered by
                // creation time, oldest first, with the name breaking ties.
                var filename = Path.GetFileNameWithoutExtension(_filePath);
                var filter = Path.GetExtension(_filePath);

                var directory = FileSystem.GetDirectoryName(_filePath);

                return FileSystem.GetFiles(directory, new[] { filter }, true, false)
                    .Where(i => i.Name.StartsWith(filename, StringComparison.OrdinalIgnoreCase))
                    .OrderBy(i => i.CreationTimeUtc)
                    .ThenBy(i => i.Name)
                    .Select(i => i.FullName)
                    .ToList();
            }

            // Without multi-file support, only the path given to the constructor is used.
            return new List<string>
            {
                _filePath
            };
        }
    }
}
