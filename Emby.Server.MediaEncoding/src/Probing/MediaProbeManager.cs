/*
 * Probes a media source by running ffprobe as an external process and turning its JSON output into
 * a MediaInfo. GetMediaInfo picks the path and protocol to probe and builds the input argument.
 * GetMediaInfoInternal then builds the command line from GetProbeInputArgs and runs it through
 * RunFfProcess under a time limit. It deserializes and cleans the output, hands it to
 * ProbeResultNormalizer, and adjusts each stream. For local files with Dolby Vision video, a
 * second frame-level ffprobe pass marks streams that carry HDR10+ side data. Run or parse failures
 * surface as FfRunException, and cancellation propagates to the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.ProbeModel;
using Emby.Media.Model.ProbeModel.SideData;
using Emby.Media.Model.Streams;
using Emby.Model.ProcessRun;
using Emby.ProcessRun;
using Emby.ProcessRun.Common;
using Emby.ProcessRun.Extensions;
using Emby.ProcessRun.Manager;
using Emby.ProcessRun.Runners;
using Emby.Server.MediaEncoding.Unified;
using Emby.Server.MediaEncoding.Unified.Ffmpeg;
using MediaBrowser.Controller;
using MediaBrowser.Controller.LiveTv;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Globalization;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.Model.Serialization;
using MediaBrowser.Model.System;
using Emby.Server.MediaEncoding.Encoder;

namespace Emby.Server.MediaEncoding.Probing
{
    /// <summary>
    /// Class MediaProbeManager.
    /// </summary>
    public sealed class MediaProbeManager : IMediaProbeManager
    {
        private readonly ILogger logger;

        private readonly IJsonSerializer jsonSerializer;

        private readonly IFileSystem fileSystem;

        private readonly IEnvironmentInfo environmentInfo;

        private readonly IProcessManager processManager;

        private readonly IStreamInfoManager streamInfoManager;

        private readonly ILocalizationManager localizationManager;
        /// <summary>
        /// Supplies the HTTP port for input arguments and is handed to every ffprobe runner.
        /// </summary>
        private readonly IServerApplicationHost applicationHost;

        /// <summary>
        /// Initializes a new instance of the <see cref="MediaProbeManager" /> class.
        /// </summary>
        public MediaProbeManager(
            ILogger logger,
            IJsonSerializer jsonSerializer,
            IFileSystem fileSystem,
            IEnvironmentInfo environmentInfo,
            IProcessManager processManager,
            IStreamInfoManager streamInfoManager,
            ILocalizationManager localizationManager,
            IServerApplicationHost applicationHost)
        {
            this.logger = logger;
            this.jsonSerializer = jsonSerializer;
            this.fileSystem = fileSystem;
            this.environmentInfo = environmentInfo;
            this.processManager = processManager;
            this.streamInfoManager = streamInfoManager;
            this.localizationManager = localizationManager;
            this.applicationHost = applicationHost;
        }

        /// <summary>
        /// Resolves the path and protocol to probe, then delegates all probing to
        /// GetMediaInfoInternal; the request counts as audio only when its MediaType is Audio.
        /// </summary>
        public Task<MediaInfo> GetMediaInfo(MediaInfoRequest request, CancellationToken cancellationToken)
        {
            var extractChapters = request.ExtractChapters;

            string primaryPath = request.MediaSource.Path;
            MediaProtocol protocol = request.MediaSource.Protocol;

            // An encoder path replaces the source path only when both the encoder protocol and a
            // non-empty encoder path are set.
            if (request.MediaSource.EncoderProtocol.HasValue && !string.IsNullOrEmpty(request.MediaSource.EncoderPath))
            {
                primaryPath = request.MediaSource.EncoderPath;
                protocol = request.MediaSource.EncoderProtocol.Value;
            }

            // Applied after the encoder override, so a probe path wins over both; with source X,
            // encoder Y and probe Z, Z is the path that gets probed.
            if (request.MediaSource.ProbeProtocol.HasValue && !string.IsNullOrEmpty(request.MediaSource.ProbePath))
            {
                primaryPath = request.MediaSource.ProbePath;
                protocol = request.MediaSource.ProbeProtocol.Value;
            }

            // inputPath is the formatted ffprobe input, while primaryPath stays the raw path used
            // for extension checks and the normalizer.
            string inputPath = EncodingHelpers.GetInputArgument(primaryPath, protocol, this.environmentInfo, this.applicationHost.HttpPort);

            return GetMediaInfoInternal(
                    request.MediaSource,
                    inputPath,
                    primaryPath,
                    protocol,
                    extractChapters,
                    request.MediaType == DlnaProfileType.Audio,
                    cancellationToken);
        }

        /// <summary>
        /// Turns HTTP request headers into ffprobe options. User-Agent and Referer get dedicated
        /// quoted options with any double quotes removed, so a value cannot close the quoting
        /// early. For example, User-Agent Foo"Bar becomes -user_agent "FooBar". Custom headers come
        /// from EncodingHelpers.FormatCustomHeaders. headers must be non-null, because TryGetValue
        /// is called on it directly.
        /// </summary>
        public static string GetRequestHeadersArguments(IDictionary<string, string> headers)
        {
            var arguments = new List<string>();

            string userAgent;
            headers.TryGetValue("User-Agent", out userAgent);

            string referer;
            headers.TryGetValue("Referer", out referer);

            if (!string.IsNullOrEmpty(userAgent))
            {
                arguments.Add("-user_agent \"" + userAgent.Replace("\"", string.Empty) + "\"");
            }

            if (!string.IsNullOrEmpty(referer))
            {
                arguments.Add("-referer \"" + referer.Replace("\"", string.Empty) + "\"");
            }

            var header = EncodingHelpers.FormatCustomHeaders(headers);

            if (!string.IsNullOrEmpty(header))
            {
                arguments.Add("-headers \"" + header + "\"");
            }

            // Returns an empty string when no header produced an option; otherwise the result
            // starts with a space so callers can append it directly.
            if (arguments.Count == 0)
            {
                return string.Empty;
            }

            return " " + string.Join(" ", arguments);
        }

        /// <exception cref="FfRunException">ffprobe failed or returned no usable output.</exception>
        private async Task<MediaInfo> GetMediaInfoInternal(
            MediaSourceInfo mediaSource,
            string inputPath,
            string primaryPath,
            MediaProtocol protocol,
            bool extractChapters,
            bool isAudio,
            CancellationToken cancellationToken)
        {
            // Command template in which {0} takes the input options and {1} the input path;
            // chapters are requested only when the caller asked for them.
            string analyzeDuration = extractChapters
                ? "{0} -i {1} -threads 0 -v info -print_format json -show_streams -show_chapters -show_format"
                : "{0} -i {1} -threads 0 -v info -print_format json -show_streams -show_format";

            // Data streams are requested only for non-audio probes.
            if (!isAudio)
            {
                analyzeDuration += " -show_data";
            }

            // The extension test ignores case, so .MP3 also gets -f mp3.
            if (string.Equals(Path.GetExtension(primaryPath), ".mp3", StringComparison.OrdinalIgnoreCase))
            {
                analyzeDuration += " -f mp3";
            }

            var inputArgs = GetProbeInputArgs(mediaSource, inputPath, protocol);
            // Trim drops the leading space left when the input options are empty.
            var arguments = string.Format(
                CultureInfo.InvariantCulture,
                analyzeDuration,
                inputArgs,
                inputPath).Trim();

            // Allows up to 60 seconds; a null result means the run timed out or failed with a
            // non-cancellation error.
            var ffProbeResult = await RunFfProcess(FfRunType.Ffprobe, "ffprobe", arguments, MAX_METADATA_PROBE_TIME, cancellationToken).ConfigureAwait(false);
            // Fails on a null result, blank output or a negative exit code; a positive exit code
            // with output still passes.
            if (!ffProbeResult.HasValue || string.IsNullOrWhiteSpace(ffProbeResult.Value.StandardOutput) || !(ffProbeResult.Value.ExitCode >= 0))
            {
                throw new FfRunException($"Error running ffprobe: {arguments}", ffProbeResult ) ;
            }

            var result = this.jsonSerializer.DeserializeFromSpan<ProbeResult?>(ffProbeResult.Value.StandardOutput);
            // At least one of streams or format must be present for the normalizer to work with.
            if (result is null || (result.streams == null && result.format == null))
            {
                throw new FfRunException($"ffprobe failed - streams and format are both null: {arguments}" , ffProbeResult ) ;
            }

            if (result.streams != null)
            {
                // Normalize aspect ratio if invalid
                foreach (var stream in result.streams)
                {
                    // A ratio of "0:1" is cleared to empty so it is treated as unknown rather than
                    // as a zero ratio.
                    if (string.Equals(stream.display_aspect_ratio, "0:1", StringComparison.OrdinalIgnoreCase))
                    {
                        stream.display_aspect_ratio = string.Empty;
                    }

                    if (string.Equals(stream.sample_aspect_ratio, "0:1", StringComparison.OrdinalIgnoreCase))
                    {
                        stream.sample_aspect_ratio = string.Empty;
                    }
                }
            }

            // The normalizer builds the MediaInfo from the cleaned probe result, the audio flag,
            // the raw path and the protocol.
            MediaInfo mediaInfo = new ProbeResultNormalizer(this.logger, this.fileSystem, this.localizationManager).GetMediaInfo(result, isAudio, primaryPath, protocol);

            foreach (var stream in mediaInfo.MediaStreams)
            {
                // Try to estimate interlaced
                if (stream.Type == MediaStreamType.Video && !stream.IsInterlaced)
                {
                    // The estimate runs only for video streams not already flagged, and it can
                    // only set the flag, never clear one that is set.
                    var isInterlaced = DetectInterlaced(mediaInfo, stream);

                    if (isInterlaced)
                    {
                        stream.IsInterlaced = true;
                    }
                }

                // Set (or overwrite if missing) the dynamic values (for the codec profile conditions)
                this.streamInfoManager.SetDynamicValues(stream);
            }

            // The frame-level pass runs only for local files, and only when some video stream was
            // detected as Dolby Vision.
            if (protocol == MediaProtocol.File)
            {
                var hasDoviVideo = mediaInfo.MediaStreams.VideoStreams().Any(e => e.ExtendedVideoType == Emby.Media.Model.Enums.ExtendedVideoTypes.DolbyVision);

                if (hasDoviVideo)
                {
                    // Second template that reads frames from video streams only, limits the read
                    // with read_intervals, and outputs just each frame's stream index and side
                    // data.
                    analyzeDuration = "{0} -i {1} -threads 0 -v info " +
                                      "-print_format json " +
                                      "-select_streams v " +
                                      "-read_intervals \"%+#10\" " +
                                      "-show_frames " +
                                      "-show_entries frame=stream_index,side_data_list ";

                    arguments = string.Format(
                            CultureInfo.InvariantCulture,
                            analyzeDuration,
                            inputArgs,
                            inputPath).Trim();

                    // Uses a separate process name and a 10-second limit; a failure here throws,
                    // so the whole probe fails even though the first pass succeeded.
                    ffProbeResult = await RunFfProcess(
                            FfRunType.Ffprobe,
                            "ffprobe-frames",
                            arguments,
                            10000,
                            cancellationToken).ConfigureAwait(false);

                    if (!ffProbeResult.HasValue || string.IsNullOrWhiteSpace(ffProbeResult.Value.StandardOutput) || !(ffProbeResult.Value.ExitCode >= 0))
                    {
                        throw new FfRunException($"Error running ffprobe-frames: {arguments}", ffProbeResult);
                    }

                    var frameResult = this.jsonSerializer.DeserializeFromSpan<ProbeResult?>(ffProbeResult.Value.StandardOutput);
                    // A missing or empty frames array leaves every stream unchanged.
                    if (frameResult is not null && frameResult.frames?.Length > 0)
                    {
                        // Collects each distinct stream index that has at least one frame carrying
                        // HDR10+ side data.
                        var hdr10PlusFrameIdxs = frameResult.frames
                            .Where(e => e.side_data_list?.OfType<ProbeSideDataHdr10Plus>()?.Any() ?? false)
                            .Select(e => e.stream_index)
                            .Distinct();

                        foreach (var index in hdr10PlusFrameIdxs)
                        {
                            // Matches the ffprobe stream index to MediaStream.Index; indexes with
                            // no matching stream are skipped.
                            var stream = mediaInfo.MediaStreams.Find(e => e.Index == index);
                            if (stream is not null)
                            {
                                stream.ExtendedVideoType = ExtendedVideoTypes.Hdr10Plus;
                                stream.ExtendedVideoSubType = ExtendedVideoSubTypes.DolbyVisionWithHdr10Plus;
                            }
                        }
                    }
                }
            }

            return mediaInfo;
        }

        /// <summary>
        /// Builds the options placed before -i, starting with the probe-size and analyze-duration
        /// arguments; Trim covers either of them being empty. For HTTP, header options follow, for
        /// example " -user_agent "X"". A mixed-protocol source or a path containing '|' adds a
        /// protocol whitelist. RTSP adds prefer_tcp.
        /// </summary>
        public static string GetProbeInputArgs(MediaSourceInfo mediaSource, string inputPath,  MediaProtocol protocol)
        {
            var analyzeDurationArgument = EncodingHelpers.GetProbeSizeArgument(inputPath, mediaSource.IsInfiniteStream)
                                          + ' '
                                          + EncodingHelpers.GetAnalyzeDurationArgument(inputPath, protocol, mediaSource.IsInfiniteStream);

            analyzeDurationArgument = analyzeDurationArgument.Trim();
            // For HTTP sources, RequiredHttpHeaders must be non-null, since
            // GetRequestHeadersArguments reads it directly.
            analyzeDurationArgument += protocol == MediaProtocol.Http ? GetRequestHeadersArguments(mediaSource.RequiredHttpHeaders) : string.Empty;

            if (mediaSource.HasMixedProtocols || inputPath.Contains('|'))
            {
                analyzeDurationArgument += " -protocol_whitelist file,http,https,tls,rtp,tcp,udp,httpproxy,data,concat";
            }
            if (protocol == MediaProtocol.Rtsp)
            {
                analyzeDurationArgument += " -rtsp_flags prefer_tcp";
            }

            return analyzeDurationArgument;
        }

        /// <summary>
        /// Guesses interlacing from two tests. The codec name must contain "mpeg" in any case,
        /// which also matches mpeg4, and the comma-separated container list must hold vob, m2ts or
        /// wtv as an exact token. For example, codec mpeg2video in container "mpeg,vob" gives true,
        /// while h264 gives false in any container.
        /// </summary>
        private static bool DetectInterlaced(MediaSourceInfo video, MediaStream videoStream)
        {
            var isInterlaced = (videoStream.Codec ?? string.Empty).IndexOf("mpeg", StringComparison.OrdinalIgnoreCase) != -1;

            if (isInterlaced)
            {
                var formats = (video.Container ?? string.Empty).Split(',').ToList();

                isInterlaced = formats.Contains("vob", StringComparer.OrdinalIgnoreCase)
                    || formats.Contains("m2ts", StringComparer.OrdinalIgnoreCase)
                    || formats.Contains("wtv", StringComparer.OrdinalIgnoreCase);
            }

            return isInterlaced;
        }

        /// <summary>
        /// The maximum metdata probe time in milliseconds.
        /// </summary>
        private const int MAX_METADATA_PROBE_TIME = 60_000;

        /// <summary>
        /// Runs one ffmpeg-family process and waits up to timeoutMs. It returns null on timeout or
        /// on any exception other than cancellation, and returns the runner's result otherwise. The
        /// runner is disposed when the method exits, after the return value has been read.
        /// </summary>
        private async Task<ProcessResult?> RunFfProcess(FfRunType runType, string processName, string arguments, int timeoutMs, CancellationToken cancellationToken = default)
        {
            using FfRunnerBase runner = new(processName, null, this.logger, this.applicationHost, runType, false);

            try
            {
                runner.Start(arguments);
                // A false result means the timeout elapsed before the process exited.
                if (!await runner.WaitForExitAsync(timeoutMs, cancellationToken).ConfigureAwait(false))
                {
                    // Error, timeout waiting for ffprobe
                    this.logger.Error("Timeout while running {0} {1}", runType, arguments);

                    // Try to kill the ffprobe process and all child processes
                    runner.WaitAndKill(500);

                    // Writes the captured process output to the log at Error level to help
                    // diagnose the timeout.
                    runner.LogOutput(LogSeverity.Error);

                    return null;
                }
            }
            catch (OperationCanceledException)
            {
                this.logger.Debug("Media probe cancelled: {0} {1}", runType, arguments);
                // Rethrown so callers see the cancellation itself rather than an FfRunException.
                throw;
            }
            catch (Exception ex)
            {
                this.logger.ErrorException("Error running {0} {1}", ex, runType, arguments);
                // Logs the output captured before the failure, then reports the failure as null,
                // like a timeout.
                runner.LogOutput(LogSeverity.Error);

                return null;
            }

            return runner.Result;
        }
    }
}
