/*
 * Serves a video file stored inside a RAR archive over HTTP GET and HEAD, given the archive's path
 * on the server. The handler first opens the archive with SharpCompress to find the first
 * non-directory entry judged a video, and takes that entry's name, size and MIME type for the
 * response headers. The body is produced only when the result factory calls the content factory.
 * That factory starts an external extractor process that writes the entry to its standard output,
 * and returns that stream together with a ProcessCloser, which waits for or kills the process when
 * the handlers are disposed.
 */
using MediaBrowser.Common.Configuration;
using MediaBrowser.Controller;
using MediaBrowser.Controller.IO;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Diagnostics;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Net;
using MediaBrowser.Model.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Emby.Server.Implementations.HttpServer;
using MediaBrowser.Common.Extensions;
using SharpCompress.Archives.Rar;



namespace Emby.Server.Implementations.Library
{
    [Route("/ArchiveMounter/File", "GET", Summary = "Gets media within an archive file", IsHidden = true)]
    [Route("/ArchiveMounter/File", "HEAD", Summary = "Gets media within an archive file", IsHidden = true)]
    [Authenticated(AllowLocal = true, AllowLocalOnly = true)]
    public class GetArchivedFile : IReturn
    {
        /// <summary>
        /// Full path of the RAR archive on the server. It is used both to read the entries and to
        /// spawn the extractor, and forms part of the cache key.
        /// </summary>
        public string Archive { get; set; }
    }

    public class MountingService : IService, IRequiresRequest
    {
        private readonly IHttpResultFactory _resultFactory;
        private readonly IFileSystem _fileSystem;
        private readonly IProcessFactory _processFactory;
        private readonly IServerApplicationPaths _appPaths;
        private readonly ILibraryManager _libraryManager;

        /// <summary>
        /// Gets or sets the request context.
        /// </summary>
        /// <value>The request context.</value>
        public IRequest Request { get; set; }

        public MountingService(
            IHttpResultFactory resultFactory,
            ILibraryManager libraryManager,
            IFileSystem fileSystem,
            IProcessFactory processFactory,
            IServerApplicationPaths applicationPaths)
        {
            _resultFactory = resultFactory;
            _fileSystem = fileSystem;
            _processFactory = processFactory;
            _appPaths = applicationPaths;
            _libraryManager = libraryManager;
        }

        /// <summary>
        /// Request must already be set when this runs, since its CancellationToken is read here.
        /// </summary>
        public Task<object> Get(GetArchivedFile request)
        {
            return GetStaticResult(request, false, Request.CancellationToken);
        }

        /// <summary>
        /// Shares the GET path; the true flag lets the result factory answer with headers only.
        /// </summary>
        public Task<object> Head(GetArchivedFile request)
        {
            return GetStaticResult(request, true, Request.CancellationToken);
        }

        private async Task<Tuple<ReadOnlyMemory<char>, string, long>> GetEmbeddedFileInfo(string archive, CancellationToken cancellationToken)
        {
            // The inner file is the archive's first video file; its name and length come from the archive's entries.
            using var rar = RarArchive.Open(archive);
            // First throws if no entry qualifies. For entries "sub/", "info.nfo" and "movie.mkv",
            // only "movie.mkv" passes, since the directory and the non-video file are skipped.
            var entry = rar.Entries.First(i => !i.IsDirectory && _libraryManager.IsVideoFile(i.Key));
            var filename = entry.Key.AsMemory();
            // The entry's size becomes the Content-Length of the response.
            var length = entry.Size;

            _libraryManager.IsVideoFile(filename.Span);
            var mimeType = MimeTypes.GetMimeType(filename.Span);

            return new Tuple<ReadOnlyMemory<char>, string, long>(filename, mimeType, length);
        }

        private async Task<object> GetStaticResult(GetArchivedFile request, bool isHeadRequest, CancellationToken cancellationToken)
        {
            var responseHeaders = new Dictionary<string, string>();

            var dateModified = _fileSystem.GetLastWriteTimeUtc(request.Archive, true);

            var embeddedFileInfo = await GetEmbeddedFileInfo(request.Archive, cancellationToken).ConfigureAwait(false);

            var options = new StaticResultOptions
            {
                ResponseHeaders = responseHeaders,
                DateLastModified = dateModified,
                IsHeadRequest = isHeadRequest,
                ContentType = embeddedFileInfo.Item2,
                ContentLength = embeddedFileInfo.Item3,
                ContentFactory = (o, l, ct) =>
                {
                    // The factory captures the archive path and the entry name. It runs later,
                    // when the result factory needs the body.
                    return GetContent(request.Archive, embeddedFileInfo.Item1.Span, o, l, ct);
                }
            };

            // MD5 of the path followed by the tick count, so rewriting the archive changes its
            // last write time and therefore the key.
            options.CacheKey = (request.Archive + dateModified.Ticks).GetMD5();

            return await _resultFactory.GetStaticResult(Request, options).ConfigureAwait(false);
        }

        private Task<StreamHandler> GetContent(string archive, ReadOnlySpan<char> filename, long offset, long length, CancellationToken cancellationToken)
        {
            // Double quotes are removed from the archive path so it stays a single quoted argument
            // in the command line.
            var processStartInfo = new ProcessOptions
            {
                FileName = Path.Combine(_appPaths.ProgramDataPath, "UnRAR.exe"),
                Arguments = string.Format("p -inul \"{0}\" \"{1}\"", archive?.Replace("\"", string.Empty), filename.ToString()),
                CreateNoWindow = true,
                EnableRaisingEvents = true,
                ErrorDialog = false,
                IsHidden = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };

            IProcess process = _processFactory.Create(processStartInfo);
            // Standard output is redirected, so the extracted bytes become the response stream.
            process.Start();

            // The closer is registered as a handler of the stream so that disposing it also ends
            // the process.
            ProcessCloser deps = new ProcessCloser();
            deps.Process = process;

            var stream = new StreamHandler
            {
                Stream = process.StandardOutput.BaseStream,
                Handlers = new IDisposable[] { deps }
            };

            return Task.FromResult(stream);
        }
    }

    /// <summary>
    /// Waits up to 500 ms for the process to exit, then tries Kill and ignores any exception it
    /// throws. Clearing Process makes a second Dispose do nothing.
    /// </summary>
    internal class ProcessCloser : IDisposable
    {
        public IProcess Process;
        public void Dispose()
        {
            if (Process != null)
            {
                if (!Process.WaitForExit(500))
                {
                    try
                    {
                        Process.Kill();
                    }
                    catch
                    {
                    }
                }

                Process = null;
            }
        }
    }
}
