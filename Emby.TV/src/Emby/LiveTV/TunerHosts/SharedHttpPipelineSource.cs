/*
 * Opens a live TV tuner source and, when the content is a plain MPEG-TS stream or a segmented HLS
 * playlist over HTTP or file, buffers it locally as short transport-stream segment files that
 * playback reads through the local server API. OpenInternal decides between that buffering path
 * and a probe-only path, resolving HLS master and variant playlists along the way. StartStreaming
 * then runs a background loop that feeds bytes into a pipe read by a decoding graph, whose output
 * block reports each segment through OnSegmentStarted and OnSegmentCompleted. Those callbacks keep
 * the active and completed segment lists under one lock and evict the oldest files once the
 * configured buffer limit is exceeded. Failures, reconnect limits and end of source all flow
 * through CompleteStreamingAsync, which decides whether the source is marked complete.
 */
#pragma warning disable CS1591

using System;
using System.Buffers;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Pipelines;
using System.Linq;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Containers;
using Emby.Media.Model.Streams;
using Emby.Model.Sanitation;
using Emby.TV.Dtv.Model.Decoding;
using Emby.TV.Dtv.Model.Options;
using Emby.TV.Dtv.Model.Options.Enums;
using Emby.TV.TsProcessor.DataFlow.Input;
using Emby.TV.TsProcessor.DataFlow.Output;
using Emby.TV.TsProcessor.DataFlow.Transforms;
using Emby.TV.TsProcessor.Runners;
using MediaBrowser.Common;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Common.Net;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Base;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.IO;
using MediaBrowser.Controller.Library;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Extensions;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.LiveTv;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.Model.Net;
using MediaBrowser.ServerCore;

namespace Emby.LiveTV.TunerHosts
{
    /// <summary>
    /// Shared live stream that either hands the tuner URL to the base class's probing or, on the
    /// buffering path, owns a background copy loop and the segment files it produces. Everything
    /// the loop writes (segment lists, eviction state, discontinuity counter, total duration) is
    /// read by other threads, so those members are only touched under the CompletedSegmentFiles
    /// lock, except isComplete, which is volatile.
    /// </summary>
    public class SharedHttpPipelineSource : LiveStream, ISegmentedLiveStream, ISegmentSource, ISegmentSourceCompletion
    {
        private readonly IIOManager _ioManager;
        private readonly IServerApplicationHost _appHost;
        private readonly IServerConfigurationManager _config;
        private readonly ILogManager _logManager;
        /// <summary>
        /// Kept so the ProgramStreamsChanged handler can be unsubscribed on close or on a failed
        /// open; DetachProgramDecodingContext sets it back to null, so detaching twice does
        /// nothing.
        /// </summary>
        private ProgramDecodingContext programDecodingContext;
        /// <summary>
        /// TimeSpan.Zero means unlimited retention; any positive value has already been raised to
        /// at least ten minutes by OpenInternal before it is stored here.
        /// </summary>
        private TimeSpan BufferLimit;
        /// <summary>
        /// Sequence number of the most recent segment dropped by the buffer limit, or null while
        /// nothing has been evicted; written and read only under the CompletedSegmentFiles lock.
        /// </summary>
        private int? lastEvictedSequenceNumber;
        /// <summary>
        /// Running count of discontinuities seen so far; each new segment is stamped with the
        /// current value before the count moves on, under the segment lock.
        /// </summary>
        private long discontinuitySequenceBase;
        /// <summary>
        /// Set by the background streaming task when the source ended normally, and read from other
        /// threads without a lock, hence volatile.
        /// </summary>
        private volatile bool isComplete;
        /// <summary>
        /// Only becomes true once OpenInternal commits to the local buffering path; the probe-only
        /// paths leave it false.
        /// </summary>
        private bool _supportsCopyTo;

        /// <summary>
        /// Result of GetHlsPlaylistType: a master playlist lists variants, a variant playlist lists
        /// media segments.
        /// </summary>
        private enum HlsPlaylistType
        {
            Master,
            Variant
        }

        /// <summary>
        /// Outcome of one playlist reload in CopyFromHlsPlaylistAsync, which the streaming loop
        /// uses to decide whether to stop, reload at once, or wait first.
        /// </summary>
        private sealed class HlsPlaylistReadResult
        {
            public bool IsComplete { get; set; }

            public bool CopiedSegments { get; set; }

            /// <summary>
            /// Only used by the caller when CopiedSegments is false, so a reload that found new
            /// segments is followed immediately by another reload.
            /// </summary>
            public TimeSpan ReloadDelay { get; set; }
        }

        /// <summary>
        /// Progress through a segmented HLS playlist, created once per streaming task and carried
        /// across every reload so already copied segments are not fed to the pipe again.
        /// </summary>
        private sealed class HlsInputState
        {
            /// <summary>
            /// Sequence number of the last segment copied into the pipe; null before the first copy
            /// and after a detected media sequence restart.
            /// </summary>
            public long? LastSequence { get; set; }

            /// <summary>
            /// Only filled for playlists without a media sequence; ordinal comparison means URLs
            /// that differ only in case count as different segments.
            /// </summary>
            public HashSet<string> DownloadedSegmentUrls { get; } = new(StringComparer.Ordinal);
        }

        /// <summary>
        /// Passes a logger named after this class and the application paths to the base LiveStream;
        /// the remaining services are kept for opening responses, building the local API URL and
        /// reading live TV options.
        /// </summary>
        public SharedHttpPipelineSource(
            IStreamHelper streamHelper,
            MediaSourceInfo mediaSource,
            TunerHostInfo tunerHostInfo,
            LiveTvManager liveTvManager,
            IFileSystem fileSystem,
            IIOManager ioManager,
            ILogManager logManager,
            IServerConfigurationManager serverConfigurationManager,
            IServerApplicationHost appHost)
            : base(mediaSource, tunerHostInfo, liveTvManager, fileSystem, logManager.GetLogger(nameof(SharedHttpPipelineSource)), serverConfigurationManager.ApplicationPaths, streamHelper)
        {
            _ioManager = ioManager;
            _appHost = appHost;
            _logManager = logManager;
            _config = serverConfigurationManager;
            // Starts shared; the streaming task switches this off in its finally blocks once
            // copying has stopped.
            EnableStreamSharing = true;
        }

        /// <summary>
        /// Fixed at three seconds on the buffering path and passed to the output block as the
        /// target length of each local segment; it stays zero on the probe-only paths.
        /// </summary>
        public TimeSpan SegmentDuration { get; private set; }

        public bool SupportsSegments { get; private set; }

        public bool IsComplete => isComplete;

        /// <summary>
        /// Lets the base class see completion without knowing about the volatile field behind
        /// IsComplete.
        /// </summary>
        protected override bool IsSourceComplete => IsComplete;

        /// <summary>
        /// Sum of the durations of the segments currently in CompletedSegmentFiles; it grows in
        /// OnSegmentCompleted and shrinks as files are evicted, always under the segment lock.
        /// </summary>
        private TimeSpan TotalDuration { get; set; }

        public override bool SupportsCopyTo => _supportsCopyTo;

        /// <summary>
        /// Also serves as the lock object for ActiveSegmentFiles, TotalDuration,
        /// lastEvictedSequenceNumber and discontinuitySequenceBase, so both lists change together
        /// atomically.
        /// </summary>
        private List<SegmentedStreamSegmentInfo> CompletedSegmentFiles = new List<SegmentedStreamSegmentInfo>();

        /// <summary>
        /// Segments the output block has started writing but not yet finished; GetStreamFiles
        /// merges them with the completed ones, GetSegments leaves them out.
        /// </summary>
        private readonly List<SegmentedStreamSegmentInfo> ActiveSegmentFiles = new List<SegmentedStreamSegmentInfo>();

        /// <summary>
        /// Composite format pattern inside a per-stream directory named after UniqueId, passed to
        /// the output block; with this format a value of 42 would give 0000042.ts.
        /// </summary>
        protected string TempFilePath;
        /// <summary>
        /// Sixty seconds, used as TimeoutMs for every playlist, segment and stream request this
        /// class makes.
        /// </summary>
        private const int StreamTimeoutMs = 60000;

        /// <summary>
        /// Chooses between two outcomes: the probe-only path through OnNonMpegTsStreamOpened, used
        /// for unsupported protocols, unsupported content types and HLS that cannot be buffered, or
        /// the buffering path, which starts StartStreaming and rewrites MediaSource to point at the
        /// local copy. On the buffering path it returns only after the decoding graph has been
        /// built.
        /// </summary>
        protected override async Task OpenInternal(CancellationToken openCancellationToken)
        {
            var mediaSource = MediaSource;

            // Checked before any connection is made, so protocols other than File and Http go
            // straight to probing without a request.
            if (!IsBufferingSupported(mediaSource.Protocol))
            {
                await OnNonMpegTsStreamOpened(openCancellationToken).ConfigureAwait(false);
                return;
            }

            // Open the stream and probe for minimum streaminfo
            var openStreamResult = await OpenStream(null, mediaSource, mediaSource.Path, mediaSource.Protocol, openCancellationToken).ConfigureAwait(false);

            // The response and connection context are owned here until they are passed to
            // StartStreaming; each early return disposes them first.
            var response = openStreamResult.ResponseInfo;
            var connectionContext = openStreamResult.ConectionContext;
            // These only change when the playlist turns out to need per-segment reading, in which
            // case the loop fetches the playlist URL itself instead of copying one response.
            var isSegmentedHls = false;
            var segmentedHlsUrl = string.Empty;
            var segmentedHlsProtocol = MediaProtocol.Http;

            // Content types such as MP4, Matroska, WebM or text are not copied into the MPEG-TS
            // pipeline.
            if (!IsBufferingSupported(openStreamResult))
            {
                using (connectionContext)
                {
                    using (response)
                    {
                        await OnNonMpegTsStreamOpened(openCancellationToken).ConfigureAwait(false);
                        return;
                    }
                }
            }

            // HLS is detected from the configured path extension or the response content type, not
            // from the final response URL.
            if (IsHls(openStreamResult, mediaSource))
            {
                MediaSourceWithContentType hslMediaSource;

                try
                {
                    // FindMediaFromHls reads and disposes the playlist response itself, so only
                    // the connection context needs releasing if it throws.
                    hslMediaSource = await FindMediaFromHls(response, openStreamResult.ResponseUrl, connectionContext, mediaSource, openCancellationToken).ConfigureAwait(false);
                }
                catch
                {
                    // An empty using block is used purely to dispose the connection context before
                    // rethrowing.
                    using (connectionContext)
                    {
                    }

                    throw;
                }

                // The resolved media may be a non-TS stream or an HLS playlist whose content type
                // the buffering check rejects; either way the source is only probed.
                if (!IsBufferingSupported(hslMediaSource))
                {
                    using (connectionContext)
                    {
                        using (response)
                        {
                            await OnNonMpegTsStreamOpened(openCancellationToken).ConfigureAwait(false);
                            return;
                        }
                    }
                }

                if (hslMediaSource.IsSegmentedHls)
                {
                    // The original playlist response has already been consumed, so it is cleared;
                    // the streaming loop reloads the playlist URL on every pass instead.
                    isSegmentedHls = true;
                    segmentedHlsUrl = hslMediaSource.Path;
                    segmentedHlsProtocol = hslMediaSource.Protocol;
                    response = null;
                }
                else if (IsHls(hslMediaSource.Path, hslMediaSource.ContentType))
                {
                    MediaSource.Path = hslMediaSource.Path;
                    MediaSource.Protocol = hslMediaSource.Protocol;

                    using (connectionContext)
                    {
                        using (response)
                        {
                            await OnNonMpegTsStreamOpened(openCancellationToken).ConfigureAwait(false);
                            return;
                        }
                    }
                }

                if (!isSegmentedHls)
                {
                    // A single resolved URL that is not HLS, such as the one segment of a finished
                    // playlist or a variant that served a plain stream, replaces the configured
                    // path and is opened on the same connection context.
                    mediaSource.Path = hslMediaSource.Path;
                    mediaSource.Protocol = hslMediaSource.Protocol;

                    try
                    {
                        openStreamResult = await OpenStream(connectionContext, mediaSource, mediaSource.Path, mediaSource.Protocol, openCancellationToken).ConfigureAwait(false);
                        response = openStreamResult.ResponseInfo;
                    }
                    catch
                    {
                        using (connectionContext)
                        {
                        }

                        throw;
                    }

                    if (!IsBufferingSupported(openStreamResult))
                    {
                        using (connectionContext)
                        {
                            using (response)
                            {
                                await OnNonMpegTsStreamOpened(openCancellationToken).ConfigureAwait(false);
                                return;
                            }
                        }
                    }

                    // The reopened URL may redirect back to a playlist; then the final response
                    // URL becomes the source path and the stream is only probed.
                    if (IsHls(openStreamResult.ResponseUrl, openStreamResult.ContentType))
                    {
                        MediaSource.Path = openStreamResult.ResponseUrl;
                        MediaSource.Protocol = openStreamResult.MediaProtocol;

                        using (connectionContext)
                        {
                            using (response)
                            {
                                await OnNonMpegTsStreamOpened(openCancellationToken).ConfigureAwait(false);
                                return;
                            }
                        }
                    }
                }
            }

            // From here on the source is committed to local buffering: segment playback and copy
            // support are advertised before the background task starts producing segments.
            _supportsCopyTo = true;
            SupportsSegments = true;

            SupportsPlaybackSegments = true;

            SegmentDuration = TimeSpan.FromSeconds(3);

            // A missing option counts as zero minutes, which leaves retention unlimited.
            var configuration = _config.GetConfiguration<LiveTvOptions>("livetv");
            var bufferLimit = TimeSpan.FromMinutes(configuration.BufferLimitInMinutes ?? 0);

            if (bufferLimit > TimeSpan.Zero)
            {
                // Any positive limit is raised to the largest of itself, ten minutes, and six
                // segment durations (18 seconds at three-second segments); for example 5 becomes
                // 10 minutes while 30 stays 30 minutes.
                bufferLimit = new[]
                {
                    bufferLimit,
                    TimeSpan.FromMinutes(10),
                    TimeSpan.FromSeconds(SegmentDuration.TotalSeconds * 6)
                }
                .Max();

                Logger.Info("Live stream buffer limit is {0} minutes.", bufferLimit.TotalMinutes);
            }
            else
            {
                Logger.Info("Live stream buffer limit is unlimited.");
            }

            BufferLimit = bufferLimit;

            // The per-stream directory must exist before the output block writes its first segment
            // file.
            TempFilePath = Path.Combine(AppPaths.GetTranscodingTempPath(), UniqueId, "{0:0000000}.ts");
            FileSystem.CreateDirectory(FileSystem.GetDirectoryName(TempFilePath));

            // Completed by the background task once the decoding graph runner has been created, or
            // faulted if setup fails before that.
            var openTaskCompletionSource = new TaskCompletionSource<bool>();

            // All audio streams are kept; the program filter may be narrowed to one program number
            // when the URL carries one.
            var programFilterOptions = new ProgramFilterOptions()
            {
                AudioStreamSelection = AudioStreamSelectionMode.AllAudioStreams
            };

            // For a path such as /1:0:19:2B66:3F:1:C00000:0:0:0: the fourth colon field is parsed
            // as hex, so 2B66 yields program 11110 for the filter.
            if (TryGetEnigma2ProgramNumber(MediaSource.Path, out var programNumber))
            {
                programFilterOptions.ProgramFilterProgramNumber = programNumber;
                Logger.Info("Using DVB service reference program number {0} for the live stream filter.", programNumber);
            }

            var programDecodingContext = new ProgramDecodingContext(programFilterOptions);
            this.programDecodingContext = programDecodingContext;
            // Stream changes detected later in the transport stream overwrite
            // MediaSource.MediaStreams through this handler until it is detached.
            programDecodingContext.ProgramStreamsChanged += ProgramDecodingContext_ProgramStreamsChanged;

            // Segmented HLS streams from the playlist URL; every other case continues from the URL
            // the opened response came from.
            var streamUrl = isSegmentedHls ? segmentedHlsUrl : openStreamResult.ResponseUrl;
            var streamProtocol = isSegmentedHls ? segmentedHlsProtocol : openStreamResult.MediaProtocol;
            // Runs on a background task; this method waits on openTaskCompletionSource at its end
            // rather than on the returned task, so the copy loop keeps running after open returns.
            StartStreaming(
                MediaSource,
                response,
                connectionContext,
                streamUrl,
                streamProtocol,
                programDecodingContext,
                openTaskCompletionSource,
                LiveStreamCancellationTokenSource.Token,
                isSegmentedHls);

            try
            {
                // The source path is switched to the local API address before probing, so anything
                // reading it from here on sees the buffered copy rather than the tuner.
                MediaSource.Path = _appHost.GetLocalApiUrl(IPAddress.Loopback.ToString()) +
                                   "/LiveTv/LiveStreamFiles/" + UniqueId + "/stream.ts";

                // 若要强制使用 EmbyFFprobe 配置项进行流分析，可设置 forceFFProbe = true;
                var streamInfoTask = programDecodingContext.InitialStreamInfoTask;
                var streamInfoReadyTask = Task.Delay(TimeSpan.FromSeconds(8), openCancellationToken);
                const bool forceFFProbe = true;

                if (!forceFFProbe && await Task.WhenAny(streamInfoTask, streamInfoReadyTask).ConfigureAwait(false) == streamInfoTask)
                {
                    var streamInfo = await streamInfoTask.ConfigureAwait(false);
                    ApplyMediaInfoFromStreams(streamInfo);
                }
                else
                {
                    openCancellationToken.ThrowIfCancellationRequested();

                    if (forceFFProbe)
                    {
                        // With forceFFProbe set, metadata comes from probing the buffered files
                        // rather than from the decoder's initial stream info.
                        Logger.Info("Start waiting for the live stream buffer to fill");

                        var start = DateTime.UtcNow;
                        var maxWait = TimeSpan.FromSeconds(8);
                        const int waitStep = 50;

                        // Polls every 50 ms for up to eight seconds until at least two completed
                        // segments exist; at three seconds per segment that typically takes about
                        // six seconds, and on timeout the probe runs on whatever has been written.
                        var numSegments = GetSegments().Count;
                        while (numSegments < 2)
                        {
                            await Task.Delay(waitStep, openCancellationToken).ConfigureAwait(false);
                            if ((DateTimeOffset.UtcNow - start) >= maxWait)
                            {
                                break;
                            }

                            numSegments = GetSegments().Count;
                        }

                        Logger.Info("Done waiting for {0} segments after {1}ms", numSegments, Convert.ToInt32((DateTimeOffset.UtcNow - start).TotalMilliseconds));
                    }
                    else
                    {
                        Logger.Warn("Timed out waiting for MPEG-TS stream metadata; falling back to ffprobe.");
                    }

                    // The probe reads the segment files buffered by now directly, joined with '|',
                    // rather than the HTTP address.
                    MediaSource.ProbePath = string.Join(
                        "|",
                        [.. GetStreamFiles().Select(i => i.Path)]);
                    // Probing uses the local files, so the probe protocol is File even though
                    // playback goes over HTTP.
                    MediaSource.ProbeProtocol = MediaProtocol.File;
                    await AddMediaInfoWithProbe(false, openCancellationToken).ConfigureAwait(false);
                }

                // Final description of the buffered source: clients fetch stream.ts or the local
                // HLS master playlist through the loopback API, direct play is off, direct stream
                // and transcoding are on, and transcoding starts from the first buffered segment.
                MediaSource.Container = "mpegts";
                MediaSource.Path = _appHost.GetLocalApiUrl(IPAddress.Loopback.ToString()) +
                                   "/LiveTv/LiveStreamFiles/" + UniqueId + "/stream.ts";
                MediaSource.DirectStreamUrl = "/LiveTv/LiveStreamFiles/" + UniqueId + "/hls/master.m3u8";
                MediaSource.AddApiKeyToDirectStreamUrl = true;
                MediaSource.HasMixedProtocols = true;
                MediaSource.TrancodeLiveStartIndex = 0;
                MediaSource.Protocol = MediaProtocol.Http;
                MediaSource.IsRemote = false;
                MediaSource.RequiresLooping = false;
                MediaSource.SupportsDirectPlay = false;
                MediaSource.SupportsDirectStream = true;
                MediaSource.SupportsTranscoding = true;
            }
            catch
            {
                // On any failure during probing the handler is unsubscribed and the response and
                // connection context are disposed before the exception leaves OpenInternal; the
                // background task keeps its own references.
                DetachProgramDecodingContext();
                using (response)
                {
                }

                using (connectionContext)
                {
                }

                throw;
            }

            // Returns only once the graph runner exists, or rethrows the setup exception the
            // background task stored.
            await openTaskCompletionSource.Task.ConfigureAwait(false);
        }

        /// <summary>
        /// Fills container, streams, size and bitrate from decoder stream info plus the files
        /// already on disk. Size sums every stream file, including active ones, while bitrate only
        /// counts segments with a positive duration; each addition is guarded so the byte total
        /// cannot overflow a long.
        /// </summary>
        private void ApplyMediaInfoFromStreams(TvChannelStreams streamInfo)
        {
            var mediaSource = MediaSource;

            mediaSource.Container = "mpegts";
            mediaSource.Formats = [];
            ApplyMediaStreams(streamInfo);

            long streamFileSize = 0;
            foreach (var streamFile in GetStreamFiles())
            {
                var streamFileInfo = FileSystem.GetFileInfo(streamFile.Path);
                if (streamFileInfo.Exists && streamFileInfo.Length > 0 && streamFileSize <= long.MaxValue - streamFileInfo.Length)
                {
                    streamFileSize += streamFileInfo.Length;
                }
            }

            // An empty or unreadable buffer leaves Size null rather than zero.
            mediaSource.Size = streamFileSize > 0 ? streamFileSize : null;

            var streamSegments = GetSegments();
            long streamBytes = 0;
            var durationSeconds = TimeSpan.Zero;

            foreach (var segment in streamSegments)
            {
                // Segments that report no duration are left out so they cannot inflate the bitrate
                // without adding time.
                if (segment.Duration <= TimeSpan.Zero)
                {
                    continue;
                }

                var segmentFileInfo = FileSystem.GetFileInfo(segment.Path);
                if (segmentFileInfo.Exists && segmentFileInfo.Length > 0 && streamBytes <= long.MaxValue - segmentFileInfo.Length)
                {
                    streamBytes += segmentFileInfo.Length;
                    durationSeconds += segment.Duration;
                }
            }

            if (streamBytes > 0 && durationSeconds > TimeSpan.Zero)
            {
                // Bits per second over the buffered data: for example 2,250,000 bytes across two
                // three-second segments gives 18,000,000 / 6 = 3,000,000; values above
                // int.MaxValue are not stored.
                var bitrate = streamBytes * 8d / durationSeconds.TotalSeconds;
                if (bitrate > 0 && bitrate <= int.MaxValue)
                {
                    mediaSource.Bitrate = (int)Math.Round(bitrate);
                }
            }

            // For infinite streams no subtitle is preselected and the first audio stream becomes
            // the default, unless its index is null or -1.
            if (mediaSource.IsInfiniteStream)
            {
                mediaSource.DefaultSubtitleStreamIndex = null;
                var defaultAudioStream = mediaSource.MediaStreams.FirstOrDefault(stream =>
                    stream.Type == MediaStreamType.Audio);
                mediaSource.DefaultAudioStreamIndex = defaultAudioStream?.Index is not null and not -1
                    ? defaultAudioStream.Index
                    : null;
            }

            if (mediaSource.Bitrate is null)
            {
                // Only falls back to inferring a total from the stream list when no bitrate could
                // be measured from the files.
                mediaSource.InferTotalBitrate(true);
            }
        }

        /// <summary>
        /// A null or empty stream list leaves the existing MediaStreams untouched, so a momentary
        /// empty program map does not wipe known streams.
        /// </summary>
        private void ApplyMediaStreams(TvChannelStreams streamInfo)
        {
            if (streamInfo is null || streamInfo.Streams.Count == 0)
            {
                return;
            }

            // Converts decoder stream descriptions and normalizes them through the media source
            // manager before they replace the whole list.
            var mediaStreams = streamInfo.Streams.Select(Emby.Media.Common.DataConversion.StreamBaseToMediaStream.AsMediaStream).ToList();
            BaseItem.MediaSourceManager.NormalizeMediaStreams(mediaStreams);
            MediaSource.MediaStreams = mediaStreams;
        }

        /// <summary>
        /// Raised by the decoding context whenever the program's stream layout changes; a sender of
        /// any other type is ignored.
        /// </summary>
        private void ProgramDecodingContext_ProgramStreamsChanged(object sender, EventArgs e)
        {
            if (sender is ProgramDecodingContext programDecodingContext)
            {
                ApplyMediaStreams(programDecodingContext.ProgramStreams);
            }
        }

        protected override void CloseInternal()
        {
            // Unsubscribed before the base close so no late stream-change event writes into a
            // closing source.
            DetachProgramDecodingContext();
            base.CloseInternal();
        }

        private void DetachProgramDecodingContext()
        {
            if (programDecodingContext is not null)
            {
                programDecodingContext.ProgramStreamsChanged -= ProgramDecodingContext_ProgramStreamsChanged;
                programDecodingContext = null;
            }
        }

        /// <summary>Called when [stream opened].</summary>
        /// <returns><see cref="Task" />.</returns>
        private Task OnNonMpegTsStreamOpened(CancellationToken openCancellationToken)
        {
            // The probe-only path: none of the segment state is prepared, so SupportsSegments and
            // copy support stay false.
            return AddMediaInfoWithProbe(true, openCancellationToken);
        }

        /// <summary>
        /// Checks the configured path against the response content type, so a redirect to an .m3u8
        /// URL is recognised only through the content type.
        /// </summary>
        private static bool IsHls(OpenStreamResult openStreamResult, MediaSourceInfo mediaSource)
        {
            return IsHls(mediaSource.Path, openStreamResult.ContentType);
        }

        public static bool IsHls(string url, string responseContentType)
        {
            if (url.EndsWith(".m3u8", StringComparison.OrdinalIgnoreCase)
                || url.EndsWith(".m3u", StringComparison.OrdinalIgnoreCase)
                || (responseContentType ?? string.Empty).IndexOf("mpegURL", StringComparison.OrdinalIgnoreCase) != -1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only local files and HTTP can be copied into the pipeline; subclasses may widen or
        /// narrow this.
        /// </summary>
        protected virtual bool IsBufferingSupported(MediaProtocol protocol)
        {
            switch (protocol)
            {
                case MediaProtocol.File:
                case MediaProtocol.Http:
                    return true;

                default:
                    return false;
            }
        }

        protected virtual bool IsBufferingSupported(OpenStreamResult openStreamResult)
        {
            return IsBufferingSupported(openStreamResult.ContentType, openStreamResult.MediaProtocol);
        }

        /// <summary>
        /// Rejects by substring, case-insensitively: "video/mp4", "video/webm" or "text/html"
        /// return false, while "video/mp2t" over Http returns true. A null content type skips the
        /// substring check, leaving only the protocol test.
        /// </summary>
        private bool IsBufferingSupported(string contentType, MediaProtocol protocol)
        {
            if (contentType != null)
            {
                if (contentType.Contains("matroska", StringComparison.OrdinalIgnoreCase)
                    || contentType.Contains("mkv", StringComparison.OrdinalIgnoreCase)
                    || contentType.Contains("mp4", StringComparison.OrdinalIgnoreCase)
                    || contentType.Contains("avi", StringComparison.OrdinalIgnoreCase)
                    || contentType.Contains("webm", StringComparison.OrdinalIgnoreCase)
                    || contentType.Contains("dash", StringComparison.OrdinalIgnoreCase)
                    || contentType.Contains("text/", StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }

            if (!IsBufferingSupported(protocol))
            {
                return false;
            }

            return true;
        }

        private bool IsBufferingSupported(MediaSourceWithContentType mediaSource)
        {
            return IsBufferingSupported(mediaSource.ContentType, mediaSource.Protocol);
        }

        /// <summary>
        /// Reads the whole playlist body into lines, disposing the response, then resolves the
        /// lines into a concrete media source.
        /// </summary>
        private async Task<MediaSourceWithContentType> FindMediaFromHls(
            HttpResponseInfo response,
            string hlsPlaylistUrl,
            IDisposable connectionContext,
            MediaSourceInfo mediaSource,
            CancellationToken cancellationToken)
        {
            var lines = new List<string>();

            using (response)
            using (var reader = new StreamReader(response.Content))
            {
                string line;
                while ((line = await reader.ReadLineAsync().ConfigureAwait(false)) is not null)
                {
                    lines.Add(line);
                }
            }

            return await FindMediaFromHls(hlsPlaylistUrl, lines, connectionContext, mediaSource, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Dispatches on playlist kind; only the master case issues further requests, the variant
        /// case is decided from the lines already read.
        /// </summary>
        private Task<MediaSourceWithContentType> FindMediaFromHls(
            string hlsPlaylistUrl,
            List<string> lines,
            IDisposable connectionContext,
            MediaSourceInfo mediaSource,
            CancellationToken cancellationToken)
        {
            var playlistType = GetHlsPlaylistType(lines);
            if (playlistType == HlsPlaylistType.Master)
            {
                return FindMediaFromHlsMasterPlaylist(
                    hlsPlaylistUrl,
                    lines,
                    mediaSource,
                    connectionContext,
                    cancellationToken);
            }

            return Task.FromResult(FindMediaFromHlsVariantPlaylist(
                hlsPlaylistUrl,
                mediaSource,
                lines,
                connectionContext,
                cancellationToken));
        }

        /// <summary>
        /// Fetches a variant URL taken from a master playlist. If the answer is still HLS, judged
        /// by final URL or content type, its lines decide the result; otherwise the URL itself is
        /// treated as a plain stream with the response's content type.
        /// </summary>
        private async Task<MediaSourceWithContentType> FindMediaFromHlsVariantPlaylist(
            string url,
            MediaSourceInfo mediaSource,
            IDisposable connectionContext,
            CancellationToken cancellationToken)
        {
            var httpOptions = new HttpRequestOptions(mediaSource)
            {
                Url = url,
                CancellationToken = cancellationToken,
                BufferContent = false,
                TimeoutMs = StreamTimeoutMs,
                EnableHttpCompression = false,
                LogResponseHeaders = true,
                SingleTcpConnection = true,
                EnableAutomaticTimeouts = false,
                FileOpenOptions =
                    FileOpenOptions.Asynchronous | FileOpenOptions.SequentialScan
            };

            // Remote requests have their host and path masked in the logging options; local file
            // paths are left as is.
            var protocol = _ioManager.GetPathProtocol(url.AsSpan());
            if (protocol != MediaProtocol.File)
            {
                httpOptions.Sanitation.SanitizePath =
                    httpOptions.Sanitation.SanitizeHost = true;
            }

            // Reuses the connection context opened for the master playlist instead of creating a
            // new one.
            httpOptions.ConnectionContext = connectionContext;

            var response = await _ioManager.GetResponse(httpOptions, protocol)
                .ConfigureAwait(false);

            // Redirects are followed, so later decisions use the URL that actually answered.
            url = response.ResponseUrl;

            if (IsHls(url, response.ContentType))
            {
                var lines = new List<string>();

                using (response)
                using (var reader = new StreamReader(response.Content))
                {
                    string line;
                    while ((line = await reader.ReadLineAsync().ConfigureAwait(false)) is not null)
                    {
                        lines.Add(line);
                    }
                }

                return FindMediaFromHlsVariantPlaylist(
                    url,
                    mediaSource,
                    lines,
                    connectionContext,
                    cancellationToken);
            }

            // not HLS anymore
            return new MediaSourceWithContentType(mediaSource)
            {
                Path = url,
                Protocol = protocol,
                ContentType = response.ContentType
            };
        }

        /// <summary>
        /// Three outcomes: encrypted or unsupported playlists come back as plain HLS for probing, a
        /// finished playlist with exactly one segment resolves to that segment's URL, and anything
        /// else is marked IsSegmentedHls so the copy loop reads it segment by segment.
        /// </summary>
        private MediaSourceWithContentType FindMediaFromHlsVariantPlaylist(
            string variantUrl,
            MediaSourceInfo mediaSource,
            List<string> lines,
            IDisposable connectionContext,
            CancellationToken cancellationToken)
        {
            var hslVariantInfo = new HlsParser(_ioManager, FileSystem).ParseVariantPlaylist(variantUrl, _ioManager.GetPathProtocol(variantUrl.AsSpan()), lines);
            // Encryption on the playlist or on any single segment is enough to keep the stream
            // away from the TS pipeline.
            if (hslVariantInfo.HasEncryption || hslVariantInfo.Segments.Any(i => i.HasEncryption) || hslVariantInfo.HasUnsupportedFeatures)
            {
                return new MediaSourceWithContentType(mediaSource)
                {
                    Path = variantUrl,
                    Protocol = _ioManager.GetPathProtocol(variantUrl.AsSpan()),
                    ContentType = MimeTypes.GetMimeType("playlist.m3u8"),
                };
            }

            // Both conditions are needed: one segment in a playlist without an end tag may still
            // be a live window that will grow.
            if (hslVariantInfo.Segments.Count == 1 && hslVariantInfo.ContainsEndList)
            {
                var playlistItem = hslVariantInfo.Segments[0];

                var pathInfo = playlistItem.Url;

                return new MediaSourceWithContentType(mediaSource)
                {
                    Path = pathInfo,
                    Protocol = _ioManager.GetPathProtocol(pathInfo.AsSpan())
                };
            }

            return new MediaSourceWithContentType(mediaSource)
            {
                Path = variantUrl,
                Protocol = _ioManager.GetPathProtocol(variantUrl.AsSpan()),
                ContentType = MimeTypes.GetMimeType("playlist.m3u8"),
                IsSegmentedHls = true
            };
        }

        /// <summary>
        /// Tries variants from best to worst and returns the first that resolves. Master playlists
        /// with separate audio renditions or encryption are returned unchanged, and a master with
        /// no variants is fetched again as if it were a variant playlist.
        /// </summary>
        private async Task<MediaSourceWithContentType> FindMediaFromHlsMasterPlaylist(
            string masterPlaylistUrl,
            List<string> lines,
            MediaSourceInfo mediaSource,
            IDisposable connectionContext,
            CancellationToken cancellationToken)
        {
            var parser = new HlsParser(_ioManager, FileSystem);
            var hslVariantInfo = parser.ParseMasterPlaylist(masterPlaylistUrl, _ioManager.GetPathProtocol(masterPlaylistUrl.AsSpan()), lines);

            // Separate audio renditions cannot be merged into one transport stream by this path,
            // so such playlists are passed back as HLS.
            if (hslVariantInfo.AudioRenditions.Count > 0 || hslVariantInfo.HasEncryption)
            {
                return new MediaSourceWithContentType(mediaSource)
                {
                    Path = masterPlaylistUrl,
                    Protocol = _ioManager.GetPathProtocol(masterPlaylistUrl.AsSpan()),
                    ContentType = MimeTypes.GetMimeType("playlist.m3u8"),
                };
            }

            var variants = hslVariantInfo.Variants;
            // Orders by pixel count, then by Bandwidth falling back to AverageBandwidth, then
            // AverageBandwidth, then original position; a 1920x1080 variant comes before a
            // 1280x720 one whatever their bandwidths, and a variant with no size sorts last.
            List<HlsVariant> sortedVariants = variants
                .OrderByDescending(i => i.Width.GetValueOrDefault() * i.Height.GetValueOrDefault())
                .ThenByDescending(i => i.Bandwidth ?? i.AverageBandwidth.GetValueOrDefault())
                .ThenByDescending(i => i.AverageBandwidth.GetValueOrDefault())
                .ThenBy(variants.IndexOf)
                .ToList();

            Exception exception = null;
            // A failing variant is logged and the next one tried; only the last exception is kept.
            foreach (var variant in sortedVariants)
            {
                try
                {
                    return await FindMediaFromHlsVariantPlaylist(variant.Url, mediaSource, connectionContext, cancellationToken)
                        .ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Logger.ErrorException("Error getting variant info from {0}. Trying the next variant.", ex, variant.Url);
                    exception = ex;
                }
            }

            if (sortedVariants.Count == 0)
            {
                return await FindMediaFromHlsVariantPlaylist(masterPlaylistUrl, mediaSource, connectionContext, cancellationToken).ConfigureAwait(false);
            }

            // Reached only when every variant failed; the last failure is rethrown, or
            // ResourceNotFoundException if none was recorded.
            throw exception ?? new ResourceNotFoundException();
        }

        /// <summary>
        /// The first line that starts with either tag decides, after leading whitespace is trimmed;
        /// a playlist with neither tag is treated as a master playlist.
        /// </summary>
        private static HlsPlaylistType GetHlsPlaylistType(List<string> lines)
        {
            foreach (var line in lines)
            {
                var trimmedLine = line.TrimStart();
                if (trimmedLine.StartsWith("#EXT-X-TARGETDURATION", StringComparison.OrdinalIgnoreCase))
                {
                    return HlsPlaylistType.Variant;
                }

                if (trimmedLine.StartsWith("#EXT-X-STREAM-INF", StringComparison.OrdinalIgnoreCase))
                {
                    return HlsPlaylistType.Master;
                }
            }

            return HlsPlaylistType.Master;
        }

        /// <summary>
        /// Prefers the response header and only guesses from the URL when the header is null or
        /// empty.
        /// </summary>
        private static string GetContentType(string contentTypeHeader, string url)
        {
            if (!string.IsNullOrEmpty(contentTypeHeader))
            {
                return contentTypeHeader;
            }

            return MimeTypes.GetMimeType(url, false);
        }

        /// <summary>
        /// Extract the Enigma2 program number from specific Enigma2 service reference URLs.
        /// </summary>
        /// <param name="url">Tuner URL.</param>
        /// <param name="programNumber">
        /// Out parameter for Enigma2 program number.
        /// </param>
        /// <returns>
        /// True if url matches Enigma2-specific tuner service reference URLs with program
        /// number element.
        /// </returns>
        private static bool TryGetEnigma2ProgramNumber(string url, out ushort programNumber)
        {
            // Reset first because an out parameter must be assigned even when the URL is not
            // absolute.
            programNumber = 0;
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                return false;
            }

            var pathSegments = Uri
                .UnescapeDataString(uri.AbsolutePath)
                .Trim('/')
                .Split(':');

            // Requires at least four fields with the first two exactly "1" and "0"; the third must
            // be valid hex but is not kept, and the fourth becomes the program number. A value
            // above FFFF fails the ushort parse and the method returns false.
            return pathSegments.Length >= 4
                && pathSegments[0] == "1"
                && pathSegments[1] == "0"
                && ushort.TryParse(pathSegments[2], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out _)
                && ushort.TryParse(pathSegments[3], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out programNumber);
        }

        private static string SanitizeUrlForLogging(string url, UrlSanitationOptions options)
        {
            return url.SanitizeUrl(options);
        }

        /// <summary>Opens the stream.</summary>
        /// <param name="connectionContext"></param>
        /// <param name="mediaSource"></param>
        /// <param name="url">The URL.</param>
        /// <param name="protocol">Non 0 indicates http</param>
        /// <param name="cancellationToken">An optional cancellation token.</param>
        /// <param name="recursion">The recursion count.</param>
        /// <returns>Task{Stream}.</returns>
        protected virtual async Task<OpenStreamResult> OpenStream(IDisposable connectionContext, MediaSourceInfo mediaSource, string url, MediaProtocol protocol, CancellationToken cancellationToken, int recursion = 0)
        {
            // The runtime type name is logged so subclasses show up under their own name.
            var typeName = GetType().Name;
            var urlSanitationOptions = new UrlSanitationOptions { SanitizeHost = true, SanitizePath = true };

            Logger.Info("Opening " + typeName + " Live stream from {0}-{1}", protocol, SanitizeUrlForLogging(url, urlSanitationOptions));

            var httpOptions = new HttpRequestOptions(mediaSource)
            {
                Url = url,
                CancellationToken = cancellationToken,
                BufferContent = false,
                TimeoutMs = StreamTimeoutMs,
                EnableHttpCompression = false,
                LogResponseHeaders = true,
                SingleTcpConnection = true,
                EnableAutomaticTimeouts = false,
                FileOpenOptions =
                    FileOpenOptions.Asynchronous | FileOpenOptions.SequentialScan
            };

            // For remote URLs the request's own logging is told to mask host and path.
            if (protocol != MediaProtocol.File)
            {
                httpOptions.Sanitation.SanitizePath =
                    httpOptions.Sanitation.SanitizeHost = true;
            }

            // A fresh connection context is created only on the first open; later calls, including
            // every segment download, reuse the caller's context.
            connectionContext ??= _ioManager.GetConnectionContext(httpOptions, protocol);
            httpOptions.ConnectionContext = connectionContext;

            HttpResponseInfo response;
            try
            {
                response = await _ioManager.GetResponse(httpOptions, protocol).ConfigureAwait(false);
            }
            catch(HttpException ex)
            {
                // Timeouts and HTTP failures without a status code, such as connection errors, are
                // surfaced as RemoteServiceUnavailableException; errors with a status code are
                // rethrown unchanged.
                if (ex.IsTimedOut)
                {
                    throw new RemoteServiceUnavailableException();
                }
                else if (!ex.StatusCode.HasValue)
                {
                    throw new RemoteServiceUnavailableException();
                }

                throw;
            }
            catch
            {
                throw;
            }

            // Falls back to a type guessed from the requested URL, not the final response URL,
            // when the header is empty.
            var contentType = GetContentType(response.ContentType, url);

            return new OpenStreamResult(response, connectionContext, url, response.ResponseUrl, contentType, protocol);
        }

        /// <summary>
        /// Starts the background copy loop. The loop feeds the pipe writer from either one long
        /// response or repeated playlist reloads, the graph runner decodes, filters and segments,
        /// and CompleteStreamingAsync joins the two ends when copying stops. Errors are retried
        /// with growing delays; persistent failure or a failing runner cancels the whole live
        /// stream.
        /// </summary>
        private Task StartStreaming(MediaSourceInfo mediaSource,
            HttpResponseInfo response,
            IDisposable connectionContext,
            string streamUrl,
            MediaProtocol streamProtocol,
            ProgramDecodingContext programDecodingContext,
            TaskCompletionSource<bool> openTaskCompletionSource,
            CancellationToken cancellationToken,
            bool isSegmentedHls)
        {
            // Delays for consecutive copy errors, from one second up to one minute; a successful
            // playlist read or a finished response resets it.
            var errorRetries = new DelayedRetryHandler
            {
                1.seconds(),
                4.seconds(),
                8.seconds(),
                16.seconds(),
                30.seconds(),
                1.minutes()
            };
            // Limits how often a plain stream may end and be reconnected, as pairs of a time span
            // and a count; when it refuses, the loop stops with a reconnect-limit failure.
            var loopRetries = new LimitingRetryHandler
            {
                { 5.minutes(), 2 },
                { 30.minutes(), 4 },
                { 1.hours(), 6 }
            };

            // The task is tied to the live stream token, so cancelling the stream before it starts
            // skips the work.
            return Task.Run(
                async () =>
                {
                    Logger.Info("Beginning {0} stream to {1}", GetType().Name, TempFilePath);

                    try
                    {
                        // The connection context is disposed when the whole loop ends, not after
                        // each reconnect, because every OpenStream call reuses it.
                        using (connectionContext)
                        {
                            using var pipelineWriter = new PipeWriterSource(131072, 32768);

                            var pipelineWriterBlock = pipelineWriter.PipelineWriter;

                            // 188 is the MPEG-TS packet size; the graph's cancellation token comes
                            // from this context, and the loop checks that token rather than the
                            // outer one.
                            var dcContext = new DecodingContext(
                                188,
                                new DecodingOptions(),
                                cancellationToken);
                            var graphRunnerCancellationToken = dcContext.CancellationToken;
                            var serviceRoot = new ServiceRoot(_appHost);

                            // Writes segment files under TempFilePath and reports each one through
                            // OnSegmentStarted and OnSegmentCompleted, which maintain the segment
                            // lists.
                            var outputBlock = new EmbyOutputBlock(serviceRoot,
                                dcContext,
                                programDecodingContext,
                                TempFilePath,
                                FileSystem,
                                Logger,
                                SegmentDuration,
                                OnSegmentStarted,
                                OnSegmentCompleted);

                            var outputBlocks = new List<IOutputBlock>
                            {
                                outputBlock
                            };

                            // Data flows pipe, then program filter, then output block, so only the
                            // selected program reaches the segment files.
                            var transformBlocks = new List<IOutputBlock>
                            {
                                new ProgramFilterTransform(serviceRoot, dcContext, programDecodingContext, programDecodingContext.ProgramOptions, outputBlocks, Logger)
                            };

                            using var runner = new DecodingGraphRunner(serviceRoot, pipelineWriter, transformBlocks, _logManager.GetLogger("GraphRunner"), dcContext);
                            // Signals OpenInternal that the graph exists; later failures no longer
                            // reach the open call because TrySetException has no effect on an
                            // already completed source.
                            openTaskCompletionSource.TrySetResult(true);
                            Logger.Debug($"Create GraphRunner");

                            var runnerTask = runner.RunAsync();
                            // Watches the runner and its output hub in parallel so a processing
                            // failure cancels copying instead of leaving the loop writing into a
                            // dead pipe.
                            var outputFailureTask = ObserveRunnerFailureAsync(runnerTask, runner.OutputHub.Failure);
                            var sanitationOptions = new UrlSanitationOptions
                            {
                                SanitizeHost = true,
                                SanitizePath = true
                            };
                            // Playlist progress and the reconnect flag persist across loop
                            // iterations; hlsSourceCompleted records a natural end that may later
                            // mark the source complete.
                            var hlsInputState = new HlsInputState();
                            var hlsSourceWaitStarted = false;
                            var hlsSourceCompleted = false;

                            Exception copyFailure = null;
                            try
                            {
                                try
                                {
                                    // Copy to the TS processor
                                    while (true)
                                    {
                                        try
                                        {
                                            // Each pass first checks the graph token, which is
                                            // cancelled both on close and after a detected
                                            // processing failure.
                                            graphRunnerCancellationToken.ThrowIfCancellationRequested();

                                            if (isSegmentedHls)
                                            {
                                                // One call reloads the playlist and copies every new
                                                // segment into the pipe before returning.
                                                var playlistRead = await CopyFromHlsPlaylistAsync(
                                                        mediaSource,
                                                        connectionContext,
                                                        streamUrl,
                                                        streamProtocol,
                                                        pipelineWriterBlock,
                                                        hlsInputState,
                                                        outputBlock,
                                                        graphRunnerCancellationToken)
                                                    .ConfigureAwait(false);
                                                errorRetries.Reset();

                                                // An end tag or a VOD playlist means all segments
                                                // have now been copied, so the loop ends as a normal
                                                // completion.
                                                if (playlistRead.IsComplete)
                                                {
                                                    hlsSourceCompleted = true;
                                                    break;
                                                }

                                                // Waits half the target duration (clamped to 0.5–5
                                                // seconds) only when nothing new arrived, so
                                                // catching up on a backlog is not slowed.
                                                if (!playlistRead.CopiedSegments)
                                                {
                                                    await Task.Delay(playlistRead.ReloadDelay, graphRunnerCancellationToken).ConfigureAwait(false);
                                                }

                                                continue;
                                            }

                                            // Response is null on every pass after the first,
                                            // because each pass ends by clearing it; this reopens
                                            // the same URL on the shared connection.
                                            if (response is null)
                                            {
                                                Logger.Info("Retry opening stream {0}", SanitizeUrlForLogging(streamUrl, sanitationOptions));

                                                // 每次重试均打开新流;
                                                var openStreamResult = await OpenStream(connectionContext, mediaSource, streamUrl, streamProtocol, graphRunnerCancellationToken).ConfigureAwait(false);
                                                response = openStreamResult.ResponseInfo;

                                                // A reconnect after a stream ended or failed means
                                                // the bytes will not continue seamlessly, so the
                                                // next segment is flagged as a discontinuity.
                                                if (hlsSourceWaitStarted)
                                                {
                                                    Logger.Warn("Marking a transport stream discontinuity after reconnecting to {0}.", SanitizeUrlForLogging(streamUrl, sanitationOptions));
                                                    outputBlock.RequestSourceDiscontinuity();
                                                    hlsSourceWaitStarted = false;
                                                }
                                            }

                                            if (response is null)
                                            {
                                                throw new InvalidOperationException("OpenStream returned empty result");
                                            }

                                            // The response is disposed at the end of each pass;
                                            // the outer variable is cleared afterwards so the
                                            // final cleanup does not see it.
                                            using (var localResponse = response)
                                            using (var input = response.Content)
                                            {
                                                // 复制响应流到 TSProcessor;
                                                Logger.Info("Start copying from response stream: {0}-{1}", streamProtocol, SanitizeUrlForLogging(streamUrl, sanitationOptions));
                                                var bytesCopied = 0L;
                                                await StreamHelper.CopyToAsync(
                                                        input,
                                                        pipelineWriterBlock,
                                                        81920,
                                                        (bytesRead) => bytesCopied += bytesRead,
                                                        graphRunnerCancellationToken)
                                                    .ConfigureAwait(false);
                                                Logger.Info("Finished copying from response stream: {0}-{1}", streamProtocol, SanitizeUrlForLogging(streamUrl, sanitationOptions));

                                                // 文件流完成;
                                                if (streamProtocol == MediaProtocol.File)
                                                {
                                                    // A local file has a real end, so reaching it
                                                    // completes the source instead of reopening.
                                                    hlsSourceCompleted = true;
                                                    break;
                                                }

                                                // A response that delivered exactly its advertised
                                                // length ended on purpose; a live response without a
                                                // length, or one cut short, is reconnected instead.
                                                if (localResponse.ContentLength.HasValue && bytesCopied == localResponse.ContentLength.Value)
                                                {
                                                    Logger.Info("Response has Content-Length: {0}", bytesCopied);
                                                    hlsSourceCompleted = true;
                                                    break;
                                                }

                                                // Each unexpected end of a live response uses up one
                                                // allowance; once refused, the loop stops with a
                                                // reconnect-limit failure rather than retrying
                                                // forever.
                                                if (!loopRetries.IsRetryAllowed(out var retryStatus, true))
                                                {
                                                    copyFailure = new InvalidOperationException("Live stream reconnect limit reached: " + retryStatus);
                                                    break;
                                                }

                                                // Marks that the next reopen follows a break so it
                                                // will request a discontinuity.
                                                hlsSourceWaitStarted = true;
                                                errorRetries.Reset();
                                            }
                                        }
                                        catch (OperationCanceledException) when (graphRunnerCancellationToken.IsCancellationRequested)
                                        {
                                            // Only cancellation of the graph token ends the loop
                                            // quietly; cancellation from other sources goes
                                            // through the retry handling.
                                            break;
                                        }
                                        catch (Exception ex)
                                        {
                                            // When no further delay is left the exception leaves
                                            // the loop and becomes the copy failure handed to
                                            // CompleteStreamingAsync.
                                            if (!errorRetries.IsFutureRetryAllowed(out var errorStatus))
                                            {
                                                Logger.ErrorException("Give up retries copying live stream {0} {1}", ex, SanitizeUrlForLogging(streamUrl, sanitationOptions), errorStatus);
                                                throw;
                                            }

                                            Logger.ErrorException("Error copying live stream, will keep trying: {0} - {1}", ex, errorStatus, SanitizeUrlForLogging(streamUrl, sanitationOptions));
                                            hlsSourceWaitStarted = true;

                                            // Waits the next delay in the schedule, observing the
                                            // graph token so closing the stream interrupts the
                                            // wait.
                                            await errorRetries.WaitForRetry(
                                                graphRunnerCancellationToken,
                                                true)
                                                .ConfigureAwait(false);
                                        }

                                        // Forces the next pass to reopen the stream, whether the
                                        // previous one ended, failed or was already consumed.
                                        response = null;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Captured instead of thrown so the pipe can be completed with
                                    // the error and the runner can still be awaited.
                                    copyFailure = ex;
                                }
                            }
                            finally
                            {
                                // Once copying stops, no new viewer may join this stream.
                                EnableStreamSharing = false;

                                try
                                {
                                    // Completes the pipe with any copy failure, waits for the
                                    // runner to drain, and rethrows the combined failure, which
                                    // the outer catch handles.
                                    await CompleteStreamingAsync(
                                            pipelineWriterBlock,
                                            runnerTask,
                                            copyFailure,
                                            hlsSourceCompleted,
                                            cancellationToken)
                                        .ConfigureAwait(false);
                                }
                                finally
                                {
                                    // Awaited even when completion throws, so the failure watcher
                                    // is always observed before the task ends.
                                    await outputFailureTask.ConfigureAwait(false);
                                }
                            }
                        }
                    }
                    catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
                    {
                    }
                    catch (Exception ex)
                    {
                        // Fails OpenInternal if it is still waiting, then cancels the live stream
                        // so the output side stops too.
                        openTaskCompletionSource.TrySetException(ex);
                        Logger.ErrorException("Error copying live stream.", ex);
                        CancelStreamingAfterFailure();
                    }
                    finally
                    {
                        EnableStreamSharing = false;

                        try
                        {
                            // Normally already null; disposing here covers a response that was
                            // opened but never reached the copy block.
                            response?.Dispose();
                        }
                        catch (Exception ex)
                        {
                            Logger.ErrorException("Error disposing the live stream response.", ex);
                        }
                    }

                    Logger.Info($"{nameof(SharedHttpPipelineSource)} is done streaming.");
                }, cancellationToken);
        }

        /// <summary>
        /// Cancels streaming when the output hub reports a failure before the runner finishes, or
        /// when the runner itself faults or is cancelled; a runner that completes normally leaves
        /// the stream alone.
        /// </summary>
        private async Task ObserveRunnerFailureAsync(
            Task runnerTask,
            Task<Exception> outputFailure)
        {
            if (ReferenceEquals(
                    await Task.WhenAny(runnerTask, outputFailure).ConfigureAwait(false),
                    outputFailure) ||
                runnerTask.IsFaulted ||
                runnerTask.IsCanceled)
            {
                CancelStreamingAfterFailure();
            }
        }

        /// <summary>
        /// Errors from cancelling are logged rather than thrown because this runs inside failure
        /// handling.
        /// </summary>
        private void CancelStreamingAfterFailure()
        {
            try
            {
                LiveStreamCancellationTokenSource.Cancel();
            }
            catch (Exception cancelEx)
            {
                Logger.ErrorException("Error canceling a failed live stream.", cancelEx);
            }
        }

        /// <summary>
        /// Joins the input and processing sides. The pipe is completed first so the runner sees end
        /// of input, then the runner is awaited, and failures are merged with real errors preferred
        /// over cancellations. The source is marked complete only after a natural end with no
        /// failure and no cancellation.
        /// </summary>
        private async Task CompleteStreamingAsync(
            PipeWriter pipelineWriter,
            Task runnerTask,
            Exception copyFailure,
            bool sourceCompleted,
            CancellationToken cancellationToken)
        {
            var failure = copyFailure;
            Exception completionFailure = null;

            try
            {
                // Passing the copy failure lets the reader see the error; with null it sees a
                // normal end of data.
                pipelineWriter.Complete(copyFailure);
            }
            catch (Exception ex)
            {
                completionFailure = ex;
            }

            try
            {
                await runnerTask.ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Merging cases: no copy failure with a runner IOException keeps the IOException;
                // a copy cancellation with a runner IOException keeps the IOException; two
                // different real errors become an AggregateException; a real copy error with a
                // runner cancellation keeps the copy error.
                if (failure is null ||
                    (failure is OperationCanceledException &&
                     ex is not OperationCanceledException))
                {
                    failure = ex;
                }
                else if (!(failure is OperationCanceledException) &&
                         !(ex is OperationCanceledException) &&
                         !ReferenceEquals(failure, ex))
                {
                    failure = new AggregateException(
                        "Live stream copying and processing both failed.",
                        ex,
                        failure);
                }
            }

            // A failure to complete the pipe is reported only when nothing more specific went
            // wrong.
            failure ??= completionFailure;
            if (failure is not null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }

            // A stream that ended while the live stream token was cancelled is not treated as
            // finished.
            if (sourceCompleted && !cancellationToken.IsCancellationRequested)
            {
                isComplete = true;
            }
        }

        /// <summary>
        /// Reloads the playlist once and copies every segment not yet sent, oldest first, into the
        /// pipe. Each segment is downloaded completely to a temporary file and checked against its
        /// Content-Length before any byte reaches the pipe, so a truncated download throws instead
        /// of feeding partial data. Progress is recorded only after a segment is fully copied, so a
        /// failure causes the next reload to retry from that segment.
        /// </summary>
        private async Task<HlsPlaylistReadResult> CopyFromHlsPlaylistAsync(
            MediaSourceInfo mediaSource,
            IDisposable connectionContext,
            string playlistUrl,
            MediaProtocol playlistProtocol,
            PipeWriter pipelineWriter,
            HlsInputState inputState,
            EmbyOutputBlock outputBlock,
            CancellationToken cancellationToken)
        {
            var openStreamResult = await OpenStream(
                    connectionContext,
                    mediaSource,
                    playlistUrl,
                    playlistProtocol,
                    cancellationToken)
                .ConfigureAwait(false);

            var lines = new List<string>();
            var playlistResponseUrl = openStreamResult.ResponseUrl;
            // The whole playlist is read and the response disposed before any segment request is
            // made on the shared connection.
            using (var response = openStreamResult.ResponseInfo)
            using (var reader = new StreamReader(response.Content))
            {
                string line;
                while ((line = await reader.ReadLineAsync().ConfigureAwait(false)) is not null)
                {
                    lines.Add(line);
                }
            }

            var playlistInfo = new HlsParser(_ioManager, FileSystem)
                .ParseVariantPlaylist(
                    playlistResponseUrl,
                    _ioManager.GetPathProtocol(playlistResponseUrl.AsSpan()),
                    lines);

            // A playlist that turns encrypted or unsupported mid-stream stops ingestion; the
            // loop's error retries then reload it.
            if (playlistInfo.HasUnsupportedFeatures ||
                playlistInfo.HasEncryption ||
                playlistInfo.Segments.Any(segment => segment.HasEncryption))
            {
                throw new InvalidOperationException("The HLS playlist changed to an encrypted or unsupported format while it was being read.");
            }

            // An end tag or VOD type tells the loop to stop after this pass; the reload delay is
            // derived from the target duration.
            var result = new HlsPlaylistReadResult
            {
                IsComplete = playlistInfo.ContainsEndList || playlistInfo.StreamType == HlsStreamType.VOD,
                ReloadDelay = GetHlsPlaylistReloadDelay(playlistInfo.TargetDuration)
            };

            // Temporary file for the downloaded input segment, not a playback segment.
            var segmentTempPath = Path.Combine(
                FileSystem.GetDirectoryName(TempFilePath),
                "hls-input-segment.ts");

            // Detects a sequence that jumped backwards: with LastSequence 1000, a playlist
            // starting at 5 with six segments has nothing newer and 5 < 1000 − 6, so tracking
            // restarts and the next copied segment starts a new timeline instead of being skipped.
            if (playlistInfo.HasMediaSequence &&
                inputState.LastSequence.HasValue &&
                playlistInfo.Segments.Count > 0 &&
                !playlistInfo.Segments.Any(segment => segment.SequenceNumber > inputState.LastSequence.Value) &&
                playlistInfo.MediaSequence < inputState.LastSequence.Value
                    - playlistInfo.Segments.Count)
            {
                Logger.Warn(
                    "The upstream HLS media sequence restarted at {0}; resuming ingestion in a new timeline.",
                    playlistInfo.MediaSequence);
                inputState.LastSequence = null;
                outputBlock.RequestSourceDiscontinuity();
            }

            foreach (var segment in playlistInfo.Segments)
            {
                // Segments at or below the last copied sequence number were already fed to the
                // pipe.
                if (playlistInfo.HasMediaSequence &&
                    inputState.LastSequence.HasValue &&
                    segment.SequenceNumber <= inputState.LastSequence.Value)
                {
                    continue;
                }

                // Without a media sequence HLS cannot identify rolling touches,
                // so URL deduplication is only a compatibility fallback.
                if (inputState.DownloadedSegmentUrls.Contains(segment.Url))
                {
                    continue;
                }

                // A jump, such as last copied 41 and next listed 44, means segments slid out of
                // the window before they were read, so the timeline break is marked.
                if (playlistInfo.HasMediaSequence &&
                    inputState.LastSequence.HasValue &&
                    segment.SequenceNumber > inputState.LastSequence.Value + 1)
                {
                    Logger.Warn(
                        "Upstream HLS sequence gap detected: expected segment {0}, received {1}.",
                        inputState.LastSequence.Value + 1,
                        segment.SequenceNumber);
                    outputBlock.RequestSourceDiscontinuity();
                }

                // Discontinuities declared by the upstream playlist are passed on to the output
                // block as well.
                if (segment.IsDiscontinuity)
                {
                    Logger.Info(
                        "Upstream HLS playlist declares a discontinuity before segment {0}.",
                        segment.SequenceNumber);
                    outputBlock.RequestSourceDiscontinuity();
                }

                // Each segment is opened on the shared connection context with the protocol of its
                // own URL.
                var segmentProtocol = _ioManager.GetPathProtocol(segment.Url.AsSpan());
                var segmentStreamResult = await OpenStream(
                        connectionContext,
                        mediaSource,
                        segment.Url,
                        segmentProtocol,
                        cancellationToken)
                    .ConfigureAwait(false);

                // Every segment reuses one temporary file in the stream directory, overwritten on
                // create and deleted in the finally block.
                long segmentBytes = 0;
                try
                {
                    using (var response = segmentStreamResult.ResponseInfo)
                    {
                        using (var input = response.Content)
                        using (var output = FileSystem.GetFileStream(
                                   segmentTempPath,
                                   FileOpenMode.Create,
                                   FileAccessMode.Write,
                                   FileShareMode.Read,
                                   81920,
                                   FileOpenOptions.Asynchronous | FileOpenOptions.SequentialScan))
                        {
                            await input.CopyToAsync(output, 81920, cancellationToken).ConfigureAwait(false);
                            segmentBytes = output.Length;
                            // A short body with a known length means the connection dropped
                            // mid-segment; throwing keeps that partial segment out of the pipe.
                            if (response.ContentLength.HasValue && segmentBytes != response.ContentLength.Value)
                            {
                                throw new IOException(
                                    "The HLS segment response ended before its advertised content length.");
                            }
                        }
                    }

                    // The finished file is reopened for reading and streamed into the pipe writer.
                    using var tempInput = FileSystem.GetFileStream(
                        segmentTempPath,
                        FileOpenMode.Open,
                        FileAccessMode.Read,
                        FileShareMode.Read,
                        81920,
                        FileOpenOptions.Asynchronous | FileOpenOptions.SequentialScan);
                    await StreamHelper.CopyToAsync(
                            tempInput,
                            pipelineWriter,
                            81920,
                            cancellationToken: cancellationToken)
                        .ConfigureAwait(false);

                    // Progress is stored only now, after the segment reached the pipe.
                    result.CopiedSegments = true;
                    if (playlistInfo.HasMediaSequence)
                    {
                        inputState.LastSequence = segment.SequenceNumber;
                    }
                    else
                    {
                        // Without media sequence numbers the URL is the only identity for a
                        // segment.
                        inputState.DownloadedSegmentUrls.Add(segment.Url);
                    }
                }
                finally
                {
                    // Deletion failures are ignored because the next segment overwrites the file
                    // anyway.
                    try
                    {
                        FileSystem.DeleteFile(segmentTempPath);
                    }
                    catch
                    {
                        // Leftover inputs are harmless and will be overwritten.
                    }
                }
            }

            // With URL-based tracking the set is trimmed after each reload so it cannot grow
            // without limit.
            if (!playlistInfo.HasMediaSequence)
            {
                PruneDownloadedSegmentUrls(
                    inputState.DownloadedSegmentUrls,
                    playlistInfo.Segments);
            }

            return result;
        }

        /// <summary>
        /// Keeps only URLs still listed in the current playlist; a URL that left the window and
        /// later reappears would be copied again.
        /// </summary>
        private static void PruneDownloadedSegmentUrls(
            HashSet<string> downloadedSegmentUrls,
            List<HlsSegmentInfo> currentSegments)
        {
            downloadedSegmentUrls.IntersectWith(currentSegments.Select(segment => segment.Url));
        }

        /// <summary>
        /// Half the target duration, bounded to 0.5–5 seconds: 6 seconds gives 3, 20 gives 5, 0.6
        /// gives 0.5, and a missing or zero target gives 1.
        /// </summary>
        private static TimeSpan GetHlsPlaylistReloadDelay(TimeSpan targetDuration)
        {
            var reloadSeconds = targetDuration > TimeSpan.Zero
                ? targetDuration.TotalSeconds / 2
                : 1;
            reloadSeconds = Math.Max(0.5, Math.Min(5, reloadSeconds));

            return TimeSpan.FromSeconds(reloadSeconds);
        }

        /// <summary>
        /// Skipped entirely when live stream files are to be kept; otherwise the base cleanup runs
        /// first, then the whole per-stream directory is removed.
        /// </summary>
        public override async Task DeleteTempFiles()
        {
            if (!_config.Configuration.KeepLiveStreamFiles)
            {
                var path = TempFilePath;

                await base.DeleteTempFiles().ConfigureAwait(false);

                if (!string.IsNullOrEmpty(path))
                {
                    try
                    {
                        // Recursive delete removes any segment files and the temporary input
                        // segment together.
                        FileSystem.DeleteDirectory(FileSystem.GetDirectoryName(path), true);
                    }
                    catch
                    {
                        // Don't fail if the directory's contents are locked
                    }
                }
            }
        }

        /// <summary>
        /// Called by the output block when it begins a segment file; the first segment sets the
        /// wall-clock start of the media source.
        /// </summary>
        private void OnSegmentStarted(SegmentedStreamSegmentInfo file)
        {
            var mediaSource = MediaSource;
            if (!mediaSource.WallClockStart.HasValue)
            {
                mediaSource.WallClockStart = file.WallClockStartTime;
            }

            lock (CompletedSegmentFiles)
            {
                // The segment gets the count before this segment's own discontinuity is added:
                // with the counter at 0, a discontinuity segment 7 carries 0 and segment 8 carries
                // 1.
                file.DiscontinuitySequenceBase = discontinuitySequenceBase;
                if (file.IsDiscontinuity)
                {
                    discontinuitySequenceBase++;
                }

                ActiveSegmentFiles.Add(file);
            }
        }

        /// <summary>
        /// Moves a finished segment from the active to the completed list and, when a positive
        /// buffer limit is set, evicts the oldest completed segments until the retained total fits.
        /// Evicted files are deleted after the lock is released so file I/O does not block readers.
        /// </summary>
        private void OnSegmentCompleted(SegmentedStreamSegmentInfo file)
        {
            var mediaSource = MediaSource;
            if (!mediaSource.WallClockStart.HasValue)
            {
                mediaSource.WallClockStart = file.WallClockStartTime;
            }

            var bufferLimit = BufferLimit;
            var filesToDelete = new List<string>();

            lock (CompletedSegmentFiles)
            {
                ActiveSegmentFiles.Remove(file);
                CompletedSegmentFiles.Add(file);
                TotalDuration += file.Duration;

                if (bufferLimit > TimeSpan.Zero)
                {
                    // Evicts oldest first: with a 10 minute limit and 3 second segments, adding
                    // the 201st segment pushes the total to 603 seconds and removes one segment,
                    // bringing it back to 600.
                    while (TotalDuration > bufferLimit && CompletedSegmentFiles.Count > 0)
                    {
                        var segmentFile = CompletedSegmentFiles[0];
                        CompletedSegmentFiles.RemoveAt(0);
                        // Recorded so readers of GetStreamFiles can tell which sequence numbers
                        // have already disappeared.
                        lastEvictedSequenceNumber = segmentFile.SequenceNumber;
                        filesToDelete.Add(segmentFile.Path);
                        TotalDuration -= segmentFile.Duration;
                    }
                }
            }

            // Deletion errors are logged inside TryDeleteFile and otherwise ignored, so a locked
            // file cannot disturb segment bookkeeping.
            foreach (var segmentFilePath in filesToDelete)
            {
                try
                {
                    TryDeleteFile(segmentFilePath);
                }
                catch
                {
                    // Don't care
                }
            }
        }

        private void TryDeleteFile(string path)
        {
            Logger.Debug("Deleting oldest live stream segment {0} due to live stream buffer limit", path);

            try
            {
                FileSystem.DeleteFile(path);
            }
            catch (Exception ex)
            {
                Logger.ErrorException("Error deleting old segment {0}", ex, path);
                // Rethrown after logging; the eviction loop catches it so one failed delete does
                // not stop the remaining ones.
                throw;
            }
        }

        /// <summary>
        /// Returns a copy of the completed segments only, so callers can iterate without holding
        /// the lock while the writer keeps appending.
        /// </summary>
        public List<SegmentedStreamSegmentInfo> GetSegments()
        {
            lock (CompletedSegmentFiles)
            {
                return [.. CompletedSegmentFiles];
            }
        }

        protected override List<SegmentedStreamSegmentInfo> GetStreamFiles()
        {
            return GetStreamFiles(out _);
        }

        /// <summary>
        /// Completed and active segments merged and ordered by sequence number, read together with
        /// the last evicted sequence number under one lock so both describe the same moment.
        /// </summary>
        protected override List<SegmentedStreamSegmentInfo> GetStreamFiles(
            out int? lastEvictedSequenceNumber)
        {
            lock (CompletedSegmentFiles)
            {
                lastEvictedSequenceNumber = this.lastEvictedSequenceNumber;
                return CompletedSegmentFiles
                    .Concat(ActiveSegmentFiles)
                    .OrderBy(file => file.SequenceNumber)
                    .ToList();
            }
        }
    }
}
