/*
 * Serves HLS playlist requests. A request gets a play session id if it has none, and the session's
 * transcoding job is looked up in the encoding manager. When there is no job, a StreamState is
 * built from the library item, an output path is chosen under the transcoding temp folder, and
 * StartJob starts an FfmpegRunner. The playlist file is then polled until it lists a segment, gets
 * an init-segment map when fMP4 is used, and is returned as m3u8. Segment requests find the job
 * again through CreateRequestFromPlaySessionId, by play session id or by item id and playlist
 * name.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Emby.Ffmpeg.Model;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Encoder;
using Emby.Server.MediaEncoding.Unified.Ffmpeg;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Devices;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Serialization;

namespace Emby.Server.MediaEncoding.Api.Hls
{
    /// <summary>
    /// Runs HLS transcodes: builds the stream state of a request from the library item, starts
    /// ffmpeg for the play session (or finds its running job) and answers with the playlist.
    /// </summary>
    public abstract class BaseHlsService : BaseApiService
    {
        /// <summary>
        /// How long a new job may take to write its playlist.
        /// </summary>
        private const int PlaylistTimeoutMs = 60000;

        protected BaseHlsService(
            IFileSystem fileSystem,
            IDeviceManager deviceManager,
            IMediaSourceManager mediaSourceManager,
            IServerApplicationHost appHost,
            IFfmpegManager ffmpegManager,
            IJsonSerializer jsonSerializer)
            : base(appHost)
        {
            FileSystem = fileSystem;
            DeviceManager = deviceManager;
            MediaSourceManager = mediaSourceManager;
            ServerApplicationHost = appHost;
            FfmpegManager = ffmpegManager;
            JsonSerializer = jsonSerializer;
        }

        protected IFileSystem FileSystem { get; }

        protected IDeviceManager DeviceManager { get; }

        protected IMediaSourceManager MediaSourceManager { get; }

        protected IServerApplicationHost ServerApplicationHost { get; }

        protected IFfmpegManager FfmpegManager { get; }

        protected IJsonSerializer JsonSerializer { get; }

        /// <summary>
        /// Supplies the ffmpeg command that writes the playlist at outputPath. StartJob calls it
        /// once for each new job.
        /// </summary>
        protected abstract FfmpegCommand GetCommandLineArguments(string outputPath, StreamState state);

        protected Task<object> ProcessRequest(StreamRequest request)
        {
            // With no state given, ProcessRequestInternal builds one from the request through
            // GetState.
            return ProcessRequestInternal(null, request);
        }

        protected Task<object> ProcessRequest(StreamState state, StreamRequest request)
        {
            // A caller that has built the state already passes it in, and GetState is skipped.
            return ProcessRequestInternal(state, request);
        }

        /// <summary>
        /// The playlist of the play session's job; a job is started when the session has none.
        /// </summary>
        private async Task<object> ProcessRequestInternal(StreamState state, StreamRequest request)
        {
            // This token is passed to the state lookup, the job start and the playlist wait.
            var cancellationToken = Request.CancellationToken;
            if (string.IsNullOrEmpty(request.PlaySessionId))
            {
                // Format N gives 32 hex digits with no hyphens. The id keys the job lookup and
                // names the job's output folder.
                request.PlaySessionId = Guid.NewGuid().ToString("N", CultureInfo.InvariantCulture);
            }

            // An existing job is reused as it is: a state passed in is then ignored, and the
            // playlist is read from the job's own path.
            var job = EncodingManager.GetTranscodingJob(request.PlaySessionId);
            if (job is null)
            {
                // ??= keeps a caller's state. Index 0 and a video request are fixed here.
                state ??= await GetState(request, AuthorizationContext?.GetAuthorizationInfo(Request), 0, true, cancellationToken).ConfigureAwait(false);
                var encodingOptions = ServerApplicationHost.Resolve<MediaBrowser.Controller.Configuration.IServerConfigurationManager>().GetEncodingOptions();
                // The extension of the requested path picks the playlist name: a path ending in
                // master.m3u8 gives live.m3u8, and no extension also gives live.m3u8.
                var outputPath = GetOutputFilePath(state, encodingOptions, Path.GetExtension(Request.PathInfo));
                // The per-session folder is created before the start, so the playlist and segments
                // have a place to go.
                Directory.CreateDirectory(Path.GetDirectoryName(outputPath));

                job = await StartJob(state, outputPath, cancellationToken).ConfigureAwait(false);
            }

            var text = await WaitForPlaylist(job, cancellationToken).ConfigureAwait(false);
            // Only fMP4 lists get the map line and the raised version; TS lists are returned as
            // ffmpeg wrote them.
            if (job.State.EnableFMP4)
            {
                // Only a version line of exactly 3 is raised; any other version line stays.
                text = AddInitSegment(text, job.Path).Replace("#EXT-X-VERSION:3", "#EXT-X-VERSION:" + HlsPlaylistGenerator.GetHlsVersion(job.State), StringComparison.Ordinal);
            }

            return ResultFactory.GetResult(Request, text.AsSpan(), "application/x-mpegURL");
        }

        /// <summary>
        /// ffmpeg's list of fMP4 segments names no init segment: an #EXT-X-MAP line points at the one
        /// written beside the segments, e.g. hls/live/live_init.mp4 (and the list gets the HLS
        /// version of fMP4).
        /// </summary>
        private static string AddInitSegment(string playlist, string playlistPath)
        {
            // The first non-empty line not starting with # is taken as a segment URI. Lines are
            // split on \n only, but just the folder part of that URI is used, so a trailing \r
            // never reaches the map line.
            var segment = playlist.Split('\n').FirstOrDefault(l => l.Length > 0 && !l.StartsWith('#'));
            // If there is no segment yet, or a map is present already, the list stays unchanged,
            // so a second pass adds nothing.
            if (segment is null || playlist.Contains("#EXT-X-MAP", StringComparison.Ordinal))
            {
                return playlist;
            }

            // Example: segment hls/live/live3.ts with playlist .../live.m3u8 gives hls/live/ +
            // live + _init.mp4. A segment with no slash gives just live_init.mp4, because
            // LastIndexOf returns -1 and -1 + 1 is 0.
            var uri = segment.Substring(0, segment.LastIndexOf('/') + 1) + Path.GetFileNameWithoutExtension(playlistPath) + "_init.mp4";
            // The map goes right after the first line. A list with no newline gets it at the very
            // start, because IndexOf returns -1 and -1 + 1 is 0.
            return playlist.Insert(playlist.IndexOf('\n') + 1, "#EXT-X-MAP:URI=\"" + uri + "\"\n");
        }

        private async Task<TranscodingJob> StartJob(StreamState state, string outputPath, CancellationToken cancellationToken)
        {
            var command = GetCommandLineArguments(outputPath, state);
            // Named after the play session, the runner judges its output by whether the playlist
            // file at outputPath exists.
            var runner = new FfmpegRunner(
                "HLS " + state.Request.PlaySessionId,
                state,
                Logger,
                OutputValidationMethod.FileExistence,
                outputPath,
                ServerApplicationHost,
                true,
                null);

            var job = new TranscodingJob(state.Request.PlaySessionId, state.Request.DeviceId, outputPath, TranscodingJobType.Hls)
            {
                State = state,
                Runner = runner,
            };
            // The state points back at its job, as the job points at the state.
            state.TranscodingJob = job;
            // The job is registered before ffmpeg starts, so a failed start can be cleaned up by
            // its device and session ids.
            EncodingManager.OnTranscodeBegin(job);

            if (!await runner.Start(command, cancellationToken).ConfigureAwait(false))
            {
                await EncodingManager.KillTranscodingJobs(job.DeviceId, job.PlaySessionId, true, false).ConfigureAwait(false);
                // The exception carries the runner's standard error text, so the reason for the
                // failure reaches the caller.
                throw new InvalidOperationException("ffmpeg did not start the transcode: " + runner.StandardError);
            }

            return job;
        }

        /// <summary>
        /// The playlist once it lists a segment (or the transcode has ended).
        /// </summary>
        private async Task<string> WaitForPlaylist(TranscodingJob job, CancellationToken cancellationToken)
        {
            using var timeout = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            // After 60 s, or when the request is cancelled, Task.Delay throws
            // TaskCanceledException, so no half-written list is returned.
            timeout.CancelAfter(PlaylistTimeoutMs);
            while (true)
            {
                if (File.Exists(job.Path))
                {
                    var text = await File.ReadAllTextAsync(job.Path, cancellationToken).ConfigureAwait(false);
                    // A list is returned once it names a segment (#EXTINF). After the job has
                    // exited, whatever is in the file is returned, even with no segments.
                    if (text.Contains("#EXTINF", StringComparison.Ordinal) || job.HasExited)
                    {
                        return text;
                    }
                }
                else if (job.HasExited)
                {
                    // The job is gone and left no file, so nothing can appear any more; the wait
                    // ends with not-found instead of running into the timeout.
                    throw new ResourceNotFoundException("The transcode ended without a playlist.");
                }

                // Polling every 100 ms allows about 600 checks within the 60 s limit.
                await Task.Delay(100, timeout.Token).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The stream state of a request: the library item's media source with the streams and
        /// codecs the request asks for. An item that is not in the library is refused; a live TV
        /// channel's source is its live stream, which the state's Dispose(true, …) lets go.
        /// </summary>
        protected async Task<StreamState> GetState(StreamRequest request, AuthorizationInfo authInfo, int index, bool isVideoRequest, CancellationToken cancellationToken)
        {
            // An unknown id ends here with not-found, before any media source lookup.
            var item = LibraryManager.GetItemById(request.Id) ?? throw new ResourceNotFoundException(ResourceExceptionType.Item, request.Id);
            // A live media source, when the manager returns one, wins. Otherwise the file source
            // is taken by MediaSourceId or, when that is empty, by the item id.
            var mediaSource = await MediaSourceManager.GetLiveMediaSource(item, cancellationToken).ConfigureAwait(false)
                ?? EncodingHelpers.GetFileMediaSource(item, string.IsNullOrEmpty(request.MediaSourceId) ? request.Id : request.MediaSourceId);

            // IsVideoRequest needs both the caller's flag and at least one video stream in the
            // source, so an audio-only source is handled as audio.
            var state = new StreamState(Logger, MediaSourceManager, TranscodingJobType.Hls)
            {
                Request = request,
                AuthorizationInfo = authInfo,
                User = authInfo?.User,
                IsVideoRequest = isVideoRequest && mediaSource.MediaStreams.Any(s => s.Type == MediaBrowser.Model.Entities.MediaStreamType.Video),
                UserAgent = Request.Headers?["User-Agent"],
                AbsoluteUri = Request.PathInfo,
                CopyTimestamps = request.CopyTimestamps,
                SegmentMuxer = "segment",
            };

            // Only the first codec of a comma-separated list is used: "hevc,h264" gives hevc, and
            // none given means h264.
            state.OutputVideoCodec = string.IsNullOrEmpty(request.VideoCodec) ? "h264" : request.VideoCodec.Split(',')[0];
            state.OutputContainer = "ts";
            EncodingHelpers.AttachMediaSourceInfo(state, mediaSource, Request.PathInfo, FfmpegManager);
            EncodingHelpers.SetSegmentContainer(state);
            // A segment container of mp4 or m4s, in any case, turns fMP4 on;
            // ProcessRequestInternal then adds the init map.
            state.EnableFMP4 = string.Equals(state.SegmentContainer, "mp4", StringComparison.OrdinalIgnoreCase) || string.Equals(state.SegmentContainer, "m4s", StringComparison.OrdinalIgnoreCase);
            // An exact size wins over the maximum; when both are null, the size stays open.
            state.OutputWidth = request.Width ?? request.MaxWidth;
            state.OutputHeight = request.Height ?? request.MaxHeight;
            state.OutputVideoBitrate = request.VideoBitRate;
            return state;
        }

        /// <summary>
        /// The playlist path of a new job: a folder per play session in the transcoding temp folder.
        /// </summary>
        protected virtual string GetOutputFilePath(StreamState state, EncodingOptions encodingOptions, string outputFileExtension)
        {
            // An empty TranscodingTempPath falls back to transcoding-temp in the server's temp
            // folder.
            var root = string.IsNullOrEmpty(encodingOptions.TranscodingTempPath)
                ? Path.Combine(ServerApplicationHost.Resolve<MediaBrowser.Controller.Configuration.IServerConfigurationManager>().ApplicationPaths.TempDirectory, "transcoding-temp")
                : encodingOptions.TranscodingTempPath;
            var name = string.IsNullOrEmpty(outputFileExtension) ? "live.m3u8" : "live" + outputFileExtension;
            // Example: root/<session id>/live.m3u8. Each play session gets its own folder.
            return Path.Combine(root, state.Request.PlaySessionId, name);
        }

        protected string GetSegmentFileExtension(StreamState state)
        {
            // SegmentContainer m4s gives .m4s; an empty one gives .ts.
            return "." + (string.IsNullOrEmpty(state.SegmentContainer) ? "ts" : state.SegmentContainer);
        }

        protected int GetStartNumber(StreamState state)
        {
            // Example: a start at 95 s with 6 s segments gives 95 / 6 = 15.83, which the cast
            // truncates to segment 15.
            if (state.StartTimeTicks is > 0 && state.SegmentLength > 0)
            {
                return (int)(TimeSpan.FromTicks(state.StartTimeTicks.Value).TotalSeconds / state.SegmentLength);
            }

            // With no positive start time or no segment length, numbering starts at 0.
            return 0;
        }

        /// <summary>
        /// The request of the segment's play session, rebuilt from its job; the index is the
        /// segment number.
        /// </summary>
        protected (HlsSegmentStreamRequest Request, int Index, AuthorizationInfo AuthInfo) CreateRequestFromPlaySessionId(BaseSegmentRequest segmentRequest)
        {
            // The segment URLs of ffmpeg's playlist carry no query: without a play session the job
            // is the one of the item whose playlist has the requested name.
            var job = (string.IsNullOrEmpty(segmentRequest.PlaySessionId)
                    ? EncodingManager.Jobs.FirstOrDefault(j => string.Equals(j.State?.Request?.Id, segmentRequest.Id, StringComparison.OrdinalIgnoreCase)
                        && string.Equals(Path.GetFileNameWithoutExtension(j.Path), segmentRequest.PlaylistId, StringComparison.OrdinalIgnoreCase))
                    : EncodingManager.GetTranscodingJob(segmentRequest.PlaySessionId))
                ?? throw new ResourceNotFoundException("No transcoding job for play session " + segmentRequest.PlaySessionId);
            // Codec, container, subtitle and segment-length settings are copied from the job's
            // request, so segments match the playlist they belong to. The item id and segment id
            // come from the segment request.
            var original = job.State.Request;
            var request = new HlsSegmentStreamRequest
            {
                Id = segmentRequest.Id,
                MediaSourceId = original.MediaSourceId,
                DeviceId = original.DeviceId,
                PlaySessionId = job.PlaySessionId,
                Container = original.Container,
                AudioCodec = original.AudioCodec,
                VideoCodec = original.VideoCodec,
                ManifestSubtitles = original.ManifestSubtitles,
                VttTimestampMap = original.VttTimestampMap,
                FillEmptySubtitleSegments = original.FillEmptySubtitleSegments,
                SegmentLength = original.SegmentLength,
                SegmentId = segmentRequest.SegmentId,
            };

            // A segment id that is not an integer counts as 0.
            var index = int.TryParse(segmentRequest.SegmentId, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number) ? number : 0;
            if (job.State.SegmentLength > 0)
            {
                // The playback position follows the requested segment: segment 15 at 6 s gives 90
                // s, which is 900,000,000 ticks.
                job.PlaybackPositionTicks = TimeSpan.FromSeconds((double)index * job.State.SegmentLength).Ticks;
            }

            // The auth info returned is the one the job was started with, not anything from the
            // segment request.
            return (request, index, job.State.AuthorizationInfo);
        }
    }
}
