/*
 * Serves the HLS side of a transcode: the master playlist, the variant playlist, its segments and
 * the subtitle playlists. The master request builds a stream state only to render text, then
 * releases it. The main request goes to the base class's ProcessRequest, and the two overrides
 * here set the job's output file name and ffmpeg arguments. Segment and live subtitle requests
 * find the running job by play session id and read files from the job's output directory. Subtitle
 * segments go through GetSubtitleSegmentText, which can add a timestamp map or fill an empty
 * segment.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Emby.Ffmpeg.Lib.Muxers;
using Emby.Ffmpeg.Model;
using Emby.Server.MediaEncoding.Encoder;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Devices;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Net;
using MediaBrowser.Model.Serialization;

namespace Emby.Server.MediaEncoding.Api.Hls
{
    /// <summary>
    /// The master and main playlists of HLS transcodes, their segments (hls1 routes) and the
    /// subtitle playlists.
    /// </summary>
    public sealed class DynamicHlsService : BaseHlsService
    {
        public DynamicHlsService(
            IFileSystem fileSystem,
            IDeviceManager deviceManager,
            IMediaSourceManager mediaSourceManager,
            IServerApplicationHost appHost,
            IFfmpegManager ffmpegManager,
            IJsonSerializer jsonSerializer)
            : base(fileSystem, deviceManager, mediaSourceManager, appHost, ffmpegManager, jsonSerializer)
        {
        }

        public async Task<object> Get(GetMasterHlsStream request)
        {
            // AuthorizationContext is read with a null-conditional, so the state is built with
            // null authorization info when there is no context.
            var state = await GetState(request, AuthorizationContext?.GetAuthorizationInfo(Request), 0, true, Request.CancellationToken).ConfigureAwait(false);
            // A null TotalOutputBitrate is passed as 0. The raw URL of this request is handed to
            // the generator together with the state.
            var text = HlsPlaylistGenerator.GetMasterPlaylistFileText((ITranscoderSupport)FfmpegManager, state, LocalizationManager, Request.RawUrl, state.TotalOutputBitrate ?? 0);

            // The master playlist starts no job: a live stream that its state opened is let go.
            state.Dispose(true, false);
            return ResultFactory.GetResult(Request, text.AsSpan(), "application/x-mpegURL");
        }

        public Task<object> Get(GetMainHlsStream request)
        {
            // The whole job start and playlist response is left to the base class.
            return ProcessRequest(request);
        }

        public async Task<object> Get(GetHlsSegment request)
        {
            // Only the rebuilt stream request is used; the other two parts of the tuple are
            // discarded.
            var (streamRequest, _, _) = CreateRequestFromPlaySessionId(request);
            var job = EncodingManager.GetTranscodingJob(streamRequest.PlaySessionId);
            // The subtitle playlist's segments (hls1/subs/N.vtt) are those that ffmpeg writes beside
            // the job's playlist for the subtitle stream, e.g. main_s2_N.vtt; ffmpeg writes none after the last cue,
            // so a missing one goes to GetSubtitleSegmentText, which fills it when asked.
            var file = string.Equals(request.PlaylistId, "subs", StringComparison.OrdinalIgnoreCase)
                ? Path.GetFileNameWithoutExtension(HlsPlaylistGenerator.GetSubtitleVariantPlaylistPath(FileSystem, job.Path, request.CurrentSubtitleStreamIndex)) + "_" + request.SegmentId + "." + request.SegmentContainer
                : request.SegmentId + "." + request.SegmentContainer;
            // Both kinds of file name are resolved inside the directory that holds the job's
            // playlist.
            var segmentPath = VideoHlsService.GetSegmentPathInDirectory(FileSystem.GetDirectoryName(job.Path), file);
            // This branch is chosen when the extension derived from ManifestSubtitles equals the
            // requested file's extension. It comes before the existence check, so a subtitle
            // segment that ffmpeg never wrote still gets an answer instead of a not-found error.
            if (!string.IsNullOrEmpty(streamRequest.ManifestSubtitles)
                && string.Equals(HlsPlaylistGenerator.GetFileExtensionFromSegmentFormat(streamRequest.ManifestSubtitles), Path.GetExtension(file), StringComparison.OrdinalIgnoreCase))
            {
                // The start position is passed as 0.
                var text = await GetSubtitleSegmentText(FileSystem, segmentPath, 0, streamRequest.ManifestSubtitles, streamRequest.VttTimestampMap, streamRequest.FillEmptySubtitleSegments, Request.CancellationToken).ConfigureAwait(false);
                return ResultFactory.GetResult(Request, text.AsSpan(), MimeTypes.GetMimeType(segmentPath));
            }

            // Any segment that is not a manifest subtitle file must already exist on disk.
            if (!File.Exists(segmentPath))
            {
                throw new ResourceNotFoundException("Segment not found: " + file);
            }

            // ReadWrite sharing lets the file be opened even while another handle still has it
            // open for writing.
            return await ResultFactory.GetStaticFileResult(Request, new StaticFileResultOptions { Path = segmentPath, FileShare = FileShareMode.ReadWrite }).ConfigureAwait(false);
        }

        public object Get(GetSubtitlePlaylist request)
        {
            var item = LibraryManager.GetItemById(request.Id) ?? throw new ResourceNotFoundException(ResourceExceptionType.Item, request.Id);
            // A minimal media source is built from the item. When no MediaSourceId is given, the
            // item id is used.
            var mediaSource = new MediaBrowser.Model.Dto.MediaSourceInfo { Id = request.MediaSourceId ?? request.Id, Path = item.Path, RunTimeTicks = item.RunTimeTicks };
            // An item with no known runtime is passed as 0 ticks.
            var text = HlsPlaylistGenerator.GetSubtitlePlaylist(request, mediaSource, Request.PathInfo, item.RunTimeTicks.GetValueOrDefault());
            return ResultFactory.GetResult(Request, text.AsSpan(), "application/x-mpegURL");
        }

        /// <summary>
        /// The subtitle playlist that ffmpeg writes next to the play session's video playlist.
        /// </summary>
        public async Task<object> Get(GetLiveSubtitlePlaylist request)
        {
            var job = EncodingManager.GetTranscodingJob(request.PlaySessionId)
                ?? throw new ResourceNotFoundException("No transcoding job for play session " + request.PlaySessionId);
            var path = HlsPlaylistGenerator.GetSubtitleVariantPlaylistPath(FileSystem, job.Path, request.CurrentSubtitleStreamIndex);
            // The file may not exist yet, for instance before ffmpeg has written it, and that case
            // is reported as not found.
            if (!File.Exists(path))
            {
                throw new ResourceNotFoundException("Subtitle playlist not found");
            }

            // The file is read anew on each request, so a client polling the playlist sees
            // everything written up to that moment.
            var text = await File.ReadAllTextAsync(path, Request.CancellationToken).ConfigureAwait(false);
            return ResultFactory.GetResult(Request, text.AsSpan(), "application/x-mpegURL");
        }

        /// <summary>
        /// The job's playlist is main.m3u8, whose name the segment requests (hls1/main/) give.
        /// </summary>
        protected override string GetOutputFilePath(StreamState state, EncodingOptions encodingOptions, string outputFileExtension)
        {
            // Only the file name of the base path is replaced; its directory is kept. For example,
            // a base path of /t/abc.m3u8 becomes /t/main.m3u8.
            return Path.Combine(Path.GetDirectoryName(base.GetOutputFilePath(state, encodingOptions, outputFileExtension)), "main" + outputFileExtension);
        }

        protected override FfmpegCommand GetCommandLineArguments(string outputPath, StreamState state)
        {
            var builder = new TranscodingCommandBuilder(ApplicationHost);
            // With the playlist named main.m3u8, this yields "hls1/main/", the prefix of the
            // segment routes.
            var segmentFormat = "hls1/" + Path.GetFileNameWithoutExtension(outputPath) + "/";
            // The playlist is written as an event playlist, and its first segment number comes
            // from GetStartNumber.
            return builder.HlsGetCommandLineArguments(outputPath, state, GetStartNumber(state), hls.hls_playlist_typeEnum.@event, segmentFormat, GetSegmentFileExtension(state));
        }

        /// <summary>
        /// The text of a subtitle segment. WebVTT segments get the X-TIMESTAMP-MAP line that ties
        /// their times to the video's timestamps; an empty segment is sent as an empty WebVTT
        /// document when fillEmptySegments is set.
        /// </summary>
        public static async Task<string> GetSubtitleSegmentText(
            IFileSystem fileSystem,
            string segmentPath,
            long segmentStartPositionTicks,
            string manifestSubtitles,
            string vttTimestampMap,
            bool fillEmptySegments,
            CancellationToken cancellationToken)
        {
            // A missing segment is treated like an empty one.
            var text = fileSystem.FileExists(segmentPath)
                ? await File.ReadAllTextAsync(segmentPath, cancellationToken).ConfigureAwait(false)
                : string.Empty;

            // Formats other than vtt are returned unchanged, even when empty.
            if (!string.Equals(manifestSubtitles, "vtt", StringComparison.OrdinalIgnoreCase))
            {
                return text;
            }

            if (string.IsNullOrWhiteSpace(text))
            {
                // An empty or whitespace-only WebVTT segment becomes just the header and a blank
                // line when filling is on. Otherwise it is returned as is.
                return fillEmptySegments ? "WEBVTT\n\n" : text;
            }

            // Nothing is inserted when no map is configured or the segment already carries one.
            // This keeps the line from appearing twice.
            if (string.IsNullOrEmpty(vttTimestampMap) || text.Contains("X-TIMESTAMP-MAP", StringComparison.Ordinal))
            {
                return text;
            }

            // The map line goes right after the first line, the WEBVTT header. For
            // "WEBVTT\r\n\n00:01.000 --> …", lineEnd is 7. The first line is trimmed to "WEBVTT"
            // and followed by the map line, then the rest from index 8 on.
            var lineEnd = text.IndexOf('\n', StringComparison.Ordinal);
            var builder = new StringBuilder();
            // Only the header line is normalized to a bare \n; the remaining text keeps its own
            // line endings.
            builder.Append(lineEnd < 0 ? text : text.Substring(0, lineEnd).TrimEnd('\r')).Append('\n');
            builder.Append("X-TIMESTAMP-MAP=").Append(vttTimestampMap).Append('\n');
            if (lineEnd >= 0)
            {
                builder.Append(text, lineEnd + 1, text.Length - lineEnd - 1);
            }

            return builder.ToString();
        }
    }
}
