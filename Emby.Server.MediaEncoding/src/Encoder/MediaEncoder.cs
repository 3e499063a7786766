/*
 * Acts as a thin facade over the media encoding services. EncodeAudio and EncodeVideo resolve an
 * AudioEncoder or VideoEncoder from the application host, start a job and wait for it to finish.
 * Argument-building calls forward to the static EncodingHelpers, and Init forwards to the ffmpeg
 * manager. Most capability, path and helper members are kept only to satisfy IMediaEncoder: each
 * is marked obsolete as an error and throws NotSupportedException naming its replacement. The
 * class holds no mutable state of its own; the injected services sit in readonly fields.
 */
using System;
using System.IO.Compression;
using System.Threading;
using System.Threading.Tasks;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Encoder;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Channels;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.MediaInfo;
using MediaBrowser.Model.System;

namespace Emby.Server.MediaEncoding.Encoder
{
    public sealed class MediaEncoder : IMediaEncoder, IDisposable
    {
        private readonly ILogger _logger;
        private readonly IEnvironmentInfo _environmentInfo;
        private readonly IServerApplicationHost _appHost;
        private readonly ICodecManager _codecManager;
        private readonly IFfmpegManager _ffmpegManager;

        public MediaEncoder(
            IServerApplicationHost appHost,
            ILogger logger,
            IEnvironmentInfo environmentInfo,
            ICodecManager codecManager,
            IFfmpegManager ffmpegManager)
        {
            _appHost = appHost;
            _logger = logger;
            _environmentInfo = environmentInfo;
            _codecManager = codecManager;
            _ffmpegManager = ffmpegManager;
        }

        /// <summary>
        /// Obsolete with error set to true turns any compiled reference into a build error. Callers
        /// that still reach these members at run time get a NotSupportedException. The explicit
        /// implementations are reachable only through IMediaEncoder, while FfmpegCapabilities,
        /// GetAnalyzeDurationMs and EscapeSubtitleFilterPath are public members of the class.
        /// </summary>
        [Obsolete("Use IFfmpegManager.FfmpegCapabilities.SupportsThrottling instead.", true)]
        bool IMediaEncoder.SupportsThrottling => throw new NotSupportedException("Use IFfmpegManager.FfmpegCapabilities.SupportsThrottling instead.");

        [Obsolete("This is no longer supported.", true)]
        bool IMediaEncoder.SupportsFillWallClockDts => throw new NotSupportedException("Use IFfmpegManager.FfmpegCapabilities.SupportsFillWallClockDts instead.");

        [Obsolete("This is no longer supported.", true)]
        bool IMediaEncoder.SupportsDiscardCorruptPts => throw new NotSupportedException("Use IFfmpegManager.FfmpegCapabilities.SupportsDiscardCorruptPts instead.");

        [Obsolete("Use IFfmpegManager.FfmpegCapabilities.SupportsTempSegmentWriting instead.", true)]
        bool IMediaEncoder.SupportsTempSegmentWriting => throw new NotSupportedException("Use IFfmpegManager.FfmpegCapabilities.SupportsTempSegmentWriting instead.");

        [Obsolete("Use IFfmpegManager.FfmpegCapabilities.SupportsSkipList instead.", true)]
        bool IMediaEncoder.SupportsSkipList => throw new NotSupportedException("Use IFfmpegManager.FfmpegCapabilities.SupportsSkipList instead.");

        [Obsolete("Use IFfmpegManager.IFfmpegConfiguration instead.", true)]
        IFfmpegConfiguration IMediaEncoder.FfmpegConfig => throw new NotSupportedException("Use IFfmpegManager.IFfmpegConfiguration instead.");

        [Obsolete("Use IFfmpegManager.FfmpegCapabilities instead.", true)]
        public Emby.Media.Model.DiagnosticsModel.FfmpegCapabilities FfmpegCapabilities => throw new NotSupportedException("Use IFfmpegManager.FfmpegCapabilities instead.");

        [Obsolete("Use ICodecManager.AllowHardwareAcceleration() instead.", true)]
        Task<bool> IMediaEncoder.AllowHardwareAcceleration(CancellationToken cancellationToken) => throw new NotSupportedException("Use ICodecManager.AllowHardwareAcceleration() instead.");

        [Obsolete("Use IFfmpegManager.IFfmpegConfiguration.EncoderPath instead.", true)]
        string IMediaEncoder.EncoderPath => throw new NotSupportedException("Use IFfmpegManager.IFfmpegConfiguration.EncoderPath instead.");

        [Obsolete("Use IFfmpegManager.IFfmpegConfiguration.DetectPath instead.", true)]
        string IMediaEncoder.DetectPath => throw new NotSupportedException("Use IFfmpegManager.IFfmpegConfiguration.DetectPath instead.");

        [Obsolete("Use EncodingHelpers.GetAnalyzeDurationMs instead.", true)]
        public int GetAnalyzeDurationMs(MediaSourceInfo mediaSource) => throw new NotSupportedException("Use EncodingHelpers.GetAnalyzeDurationMs instead.");


        /// <summary>
        /// The span is turned into a string because the helper takes a string. The helper also
        /// receives the environment info and the app host's HTTP port.
        /// </summary>
        string IMediaEncoder.GetInputArgument(System.ReadOnlySpan<char> input, MediaProtocol protocol)
            => EncodingHelpers.GetInputArgument(input.ToString(), protocol, _environmentInfo, _appHost.HttpPort);

        /// <summary>
        /// Reads the ffmpeg configuration (paths, environment) before the server starts.
        /// </summary>
        public void Init() => _ffmpegManager.SetInitialConfiguration();

        string IMediaEncoder.GetTimeParameter(long ticks)
            => EncodingHelpers.GetTimeParameter(ticks);

        /// <summary>
        /// There are two awaits. Start returns a job once it has been launched, and the second
        /// await blocks until the job's completion source is set, so the output path is returned
        /// only after the encode finishes. A faulted or cancelled completion task rethrows here,
        /// and no path is returned.
        /// </summary>
        public async Task<string> EncodeAudio(
            EncodingJobOptions options,
            IProgress<double> progress,
            CancellationToken cancellationToken)
        {
            var job = await _appHost.Resolve<AudioEncoder>().Start(options, progress, cancellationToken).ConfigureAwait(false);
            await job.TaskCompletionSource.Task.ConfigureAwait(false);
            return job.OutputFilePath;
        }

        /// <summary>
        /// Works the same way as EncodeAudio, but with a resolved VideoEncoder.
        /// </summary>
        public async Task<string> EncodeVideo(
            EncodingJobOptions options,
            IProgress<double> progress,
            CancellationToken cancellationToken)
        {
            var job = await _appHost.Resolve<VideoEncoder>().Start(options, progress, cancellationToken).ConfigureAwait(false);
            await job.TaskCompletionSource.Task.ConfigureAwait(false);
            return job.OutputFilePath;
        }

        [Obsolete("Use static method EncodingHelpers.EscapeSubtitleFilterPath() instead.", true)]
        public string EscapeSubtitleFilterPath(ReadOnlySpan<char> path) => throw new NotSupportedException("Use static method EncodingHelpers.EscapeSubtitleFilterPath() instead.");

        /// <summary>
        /// The private overload is empty and there is no finalizer, so disposing releases nothing
        /// and the flag is always true.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool dispose)
        {
        }
    }
}
