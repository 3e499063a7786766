/*
 * Serves live HLS stream requests and the legacy segment route. For segments, it rebuilds the
 * request from its play session, finds the running transcoding job's output path, and returns
 * either a subtitle segment's text or the media segment file from that job's directory. Segment
 * paths are resolved inside that directory and rejected if they leave it. The ffmpeg command it
 * builds writes event-type HLS output whose segments go under "hls/{output file name}/".
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Emby.Ffmpeg.Lib.Muxers;
using Emby.Ffmpeg.Model;
using Emby.Server.MediaEncoding.Encoder;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Devices;
using MediaBrowser.Controller.Net;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Net;
using MediaBrowser.Model.Serialization;

namespace Emby.Server.MediaEncoding.Api.Hls
{
    /// <summary>
    /// Class VideoHlsService.
    /// </summary>
    public sealed class VideoHlsService : BaseHlsService
    {
        /// <summary>
        /// Gets the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public Task<object> Get(GetLiveHlsStream request)
        {
            // Live requests ignore any requested start position; it is cleared before processing.
            request.StartTimeTicks = null;
            return ProcessRequest(request);
        }

        /// <summary>
        /// Same as the overload above, but it processes an already built StreamState instead of
        /// building one from the request.
        /// </summary>
        public Task<object> Get(GetLiveHlsStream request, StreamState state)
        {
            request.StartTimeTicks = null;
            return ProcessRequest(state, request);
        }

        /// <summary>
        /// Gets the output file path.
        /// </summary>
        /// <param name="state">The state<see cref="StreamState"/>.</param>
        /// <param name="encodingOptions">The encodingOptions<see cref="EncodingOptions"/>.</param>
        /// <param name="outputFileExtension">The outputFileExtension<see cref="string"/>.</param>
        /// <returns>The <see cref="string"/>.</returns>
        protected override string GetOutputFilePath(StreamState state, EncodingOptions encodingOptions, string outputFileExtension)
        {
            // When a transcoding job already exists for the play session, its path is reused, so
            // later requests of the session point at the same output. Otherwise the base path is
            // used.
            var playSessionId = state.BaseRequest.PlaySessionId;

            if (!string.IsNullOrEmpty(playSessionId))
            {
                var job = EncodingManager.GetTranscodingJob(playSessionId);

                if (job is not null)
                {
                    return job.Path!;
                }
            }

            return base.GetOutputFilePath(state, encodingOptions, outputFileExtension);
        }

        /// <summary>
        /// Returns null when no job is registered for the play session.
        /// </summary>
        private string? GetOuputFilePathFromPlaySessionId(string playSessionId)
        {
            var job = EncodingManager.GetTranscodingJob(playSessionId);
            return job?.Path;
        }

        /// <summary>
        /// Resolves a file name inside a directory and throws FileNotFoundException if the full
        /// path falls outside it. For example, directory "/tmp/t" with file "../x.ts" resolves to
        /// "/tmp/x.ts", which does not start with "/tmp/t/". The trailing separator keeps
        /// "/tmp/t2/x.ts" from matching "/tmp/t".
        /// </summary>
        internal static string GetSegmentPathInDirectory(string directory, string file)
        {
            var baseDirectory = Path.GetFullPath(directory);
            if (!Path.EndsInDirectorySeparator(baseDirectory))
            {
                baseDirectory += Path.DirectorySeparatorChar;
            }

            var segmentPath = Path.GetFullPath(Path.Combine(baseDirectory, file));
            if (!segmentPath.StartsWith(baseDirectory, StringComparison.Ordinal))
            {
                throw new FileNotFoundException("Segment not found.", file);
            }

            return segmentPath;
        }

        /// <summary>
        /// Gets the video arguments for transcoding.
        /// </summary>
        /// <param name="outputPath">The outputPath<see cref="string"/>.</param>
        /// <param name="state">The state<see cref="StreamState"/>.</param>
        /// <returns>The <see cref="string"/>.</returns>
        protected override FfmpegCommand GetCommandLineArguments(
            string outputPath,
            StreamState state)
        {
            // The segment folder is named after the output file without its extension. For
            // example, ".../abc.m3u8" gives "hls/abc/". The playlist type is always event.
            var outputExtension = GetSegmentFileExtension(state);

            var startNumber = GetStartNumber(state);

            var commandBuilder = new Encoder.TranscodingCommandBuilder(ApplicationHost);

            var segmentFormat = string.Format(CultureInfo.InvariantCulture, "hls/{0}/", Path.GetFileNameWithoutExtension(outputPath));

            hls.hls_playlist_typeEnum hls_playlist_type = hls.hls_playlist_typeEnum.@event;
            return commandBuilder.HlsGetCommandLineArguments(
                outputPath,
                state,
                startNumber,
                hls_playlist_type,
                segmentFormat,
                outputExtension);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoHlsService"/> class.
        /// </summary>
        /// <param name="fileSystem">Instance of the <see cref="IFileSystem" /> interface.</param>
        /// <param name="deviceManager">Instance of the <see cref="IDeviceManager" /> interface.</param>
        /// <param name="mediaSourceManager">Instance of the <see cref="IMediaSourceManager" /> interface.</param>
        /// <param name="appHost">Instance of the <see cref="IServerApplicationHost" /> interface.</param>
        /// <param name="ffmpegManager">Instance of the <see cref="IFfmpegManager" /> interface.</param>
        /// <param name="jsonSerializer">Instance of the <see cref="IJsonSerializer" /> interface.</param>
        public VideoHlsService(
            IFileSystem fileSystem,
            IDeviceManager deviceManager,
            IMediaSourceManager mediaSourceManager,
            IServerApplicationHost appHost,
            IFfmpegManager ffmpegManager,
            IJsonSerializer jsonSerializer)
            : base(fileSystem, deviceManager, mediaSourceManager, appHost, ffmpegManager, jsonSerializer)
        {
        }

        /// <summary>
        /// Gets the specified request.
        /// </summary>
        /// <param name="segmentRequest">The request.</param>
        public async Task<object> Get(GetHlsVideoSegmentLegacy segmentRequest)
        {
            // The segment route carries only ids, so the full stream request, its index and the
            // auth info are rebuilt from the play session.
            var (request, index, authInfo) = CreateRequestFromPlaySessionId(segmentRequest);

            // The file name is the segment id plus the extension of the request path. For example,
            // "/Videos/1/hls/p/5.ts" gives "5.ts".
            var file = request.SegmentId! + Path.GetExtension(Request.PathInfo);
            var fileExtension = Path.GetExtension(Request.PathInfo);

            // A request counts as a subtitle segment when its extension matches the manifest
            // subtitle format. For example, ManifestSubtitles "vtt" matches ".vtt".
            var isSubtitlePlaylistRequest = !string.IsNullOrEmpty(request.ManifestSubtitles) &&
                                             string.Equals(
                                                 HlsPlaylistGenerator.GetFileExtensionFromSegmentFormat(request.ManifestSubtitles),
                                                 fileExtension,
                                                 StringComparison.OrdinalIgnoreCase);

            // The value assigned here is the job's output file path, and its directory is where
            // the segments are looked up.
            var playSessionId = GetOuputFilePathFromPlaySessionId(request.PlaySessionId);
            var segmentPath = GetSegmentPathInDirectory(FileSystem.GetDirectoryName(playSessionId!), file);

            if (isSubtitlePlaylistRequest)
            {
                // Subtitle segments are read from position zero of the file.
                var positionTicks = 0;

                return await GetSubtitleSegmentResult(
                            request,
                            segmentPath,
                            positionTicks).ConfigureAwait(false);
            }

            // A stream state is built only for media segments, and it must be disposed on every
            // path. That happens when the transfer completes, when it fails, or when the result
            // call itself throws.
            var state = await GetState(request, authInfo, index, false, Request.CancellationToken).ConfigureAwait(false);

            // When temporary segment writing is allowed, the file is opened with Read sharing;
            // otherwise it is opened with ReadWrite sharing.
            var fileShare = EncodingHelpers.AllowTempSegmentWriting(FfmpegManager, Options.DiagnosticOptions)
                ? FileShareMode.Read
                : FileShareMode.ReadWrite;

            try
            {
                // Segments are served without cache transforms or public caching.
                return await ResultFactory.GetStaticFileResult(
                        Request,
                        new StaticFileResultOptions
                        {
                            Path = segmentPath,
                            FileShare = fileShare,
                            AllowCacheTransform = false,
                            AllowPublicCache = false,
                            OnComplete = () => state.Dispose(true, false),
                            OnError = () => state.Dispose(true, false),
                        }).ConfigureAwait(false);
            }
            catch
            {
                state.Dispose(true, false);
                throw;
            }
        }

        /// <summary>
        /// Gets the subtitle segment result.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="segmentPath">The segment path.</param>
        /// <param name="segmentStartPositionTicks">The position ticks.</param>
        /// <returns>Returns a <see cref="Task" /> that represents the asynchronous operation to get the subtitle segment result.</returns>
        private async Task<object> GetSubtitleSegmentResult(
            StreamRequest request,
            string segmentPath,
            long segmentStartPositionTicks)
        {
            // The subtitle text is produced by DynamicHlsService, and the MIME type is taken from
            // the segment path's extension.
            var stringResult = await DynamicHlsService.GetSubtitleSegmentText(
                FileSystem,
                segmentPath,
                segmentStartPositionTicks,
                request.ManifestSubtitles!,
                request.VttTimestampMap!,
                request.FillEmptySubtitleSegments,
                Request.CancellationToken).ConfigureAwait(false);

            return ResultFactory.GetResult(
                Request,
                stringResult.AsSpan(),
                MimeTypes.GetMimeType(segmentPath));
        }
    }
}
