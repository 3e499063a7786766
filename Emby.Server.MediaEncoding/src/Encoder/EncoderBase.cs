/*
 * Runs a one-file conversion of a library item through ffmpeg. Start looks up the item and its
 * file media source, and fills a progressive EncodingJobInfo with the container, video codec and
 * output path. It then asks the subclass's GetCommand for the ffmpeg command and starts an
 * FfmpegRunner. The caller gets the job back at once, and its TaskCompletionSource is settled
 * later by the runner's Exited handler, or right away with an error when the runner does not
 * start. Subclasses decide whether video can be produced and which container is the default.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Emby.Ffmpeg.Model;
using Emby.Server.MediaEncoding.Unified.Ffmpeg;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Logging;

namespace Emby.Server.MediaEncoding.Encoder
{
    /// <summary>
    /// Converts a library item to a file (progressive encoding): builds the job from the options,
    /// starts ffmpeg and completes the job's task when ffmpeg exits.
    /// </summary>
    public abstract class EncoderBase
    {
        protected EncoderBase(IServerApplicationHost appHost, ILogManager logManager, ILibraryManager libraryManager, IMediaSourceManager mediaSourceManager, IFfmpegManager ffmpegManager)
        {
            AppHost = appHost;
            Logger = logManager.GetLogger(GetType().Name);
            LibraryManager = libraryManager;
            MediaSourceManager = mediaSourceManager;
            FfmpegManager = ffmpegManager;
        }

        protected IServerApplicationHost AppHost { get; }

        protected ILogger Logger { get; }

        protected ILibraryManager LibraryManager { get; }

        protected IMediaSourceManager MediaSourceManager { get; }

        protected IFfmpegManager FfmpegManager { get; }

        protected abstract bool IsVideoEncoder { get; }

        protected abstract string DefaultContainer { get; }

        protected abstract FfmpegCommand GetCommand(TranscodingCommandBuilder builder, EncodingJobInfo state, string outputPath);

        /// <summary>
        /// Starts the conversion; the returned job's task completes (true) when ffmpeg has written
        /// the file, and fails when ffmpeg fails.
        /// </summary>
        public async Task<EncodingJobInfo> Start(EncodingJobOptions options, IProgress<double> progress, CancellationToken cancellationToken)
        {
            // A missing item ends the call with ResourceNotFoundException before any state,
            // directory or process is created.
            var item = LibraryManager.GetItemById(options.Id) ?? throw new ResourceNotFoundException(ResourceExceptionType.Item, options.Id);
            var mediaSource = EncodingHelpers.GetFileMediaSource(item, options.Id);

            // IsVideoRequest needs both a video encoder and a video stream in the source, so an
            // audio-only file sent through a video encoder is handled as audio. A null progress is
            // replaced, so later Report calls need no null check.
            var state = new EncodingJobInfo(Logger, MediaSourceManager, TranscodingJobType.Progressive)
            {
                BaseRequest = options,
                IsVideoRequest = IsVideoEncoder && mediaSource.MediaStreams.Any(s => s.Type == MediaStreamType.Video),
                Progress = progress ?? new Progress<double>(),
            };

            // The codecs are inferred from the request's container, so the default goes there too.
            var container = options.Container = string.IsNullOrEmpty(options.Container) ? DefaultContainer : options.Container;
            state.OutputContainer = container;
            // With no requested codec the video codec falls back to h264; for example, VideoCodec
            // null or empty gives OutputVideoCodec "h264".
            state.OutputVideoCodec = string.IsNullOrEmpty(options.VideoCodec) ? "h264" : options.VideoCodec;
            EncodingHelpers.AttachMediaSourceInfo(state, mediaSource, null, FfmpegManager);

            // Without an OutputDirectory, files go to an "encoded" folder under the server's temp
            // directory; CreateDirectory does nothing when the folder already exists.
            var directory = string.IsNullOrEmpty(options.OutputDirectory)
                ? Path.Combine(AppHost.Resolve<IServerConfigurationManager>().ApplicationPaths.TempDirectory, "encoded")
                : options.OutputDirectory;
            Directory.CreateDirectory(directory);
            // The file name is the job's 32-digit hex Id plus the container, for example
            // "<Id>.mkv", so jobs writing to the same directory get different files.
            state.OutputFilePath = Path.Combine(directory, state.Id + "." + container);

            var command = GetCommand(new TranscodingCommandBuilder(AppHost), state, state.OutputFilePath);
            var runner = new FfmpegRunner("Encode " + state.Id, state, Logger, OutputValidationMethod.FileExistence, state.OutputFilePath, AppHost, false, null);
            // The handler is attached before Start, so an exit during start-up still reaches it.
            // Exit code 0 reports 100 percent and completes the task with true, and any other code
            // fails the task with ffmpeg's standard error.
            runner.Exited += (_, e) =>
            {
                if (e.Argument == 0)
                {
                    state.Progress.Report(100);
                    state.TaskCompletionSource.TrySetResult(true);
                }
                else
                {
                    state.TaskCompletionSource.TrySetException(new InvalidOperationException("ffmpeg exited with code " + e.Argument + ": " + runner.StandardError));
                }
            };

            // When the runner reports that it did not start and Exited has not already settled the
            // task, the task fails here; the TrySet calls return false instead of throwing when
            // the task is already settled.
            if (!await runner.Start(command, cancellationToken).ConfigureAwait(false) && !state.TaskCompletionSource.Task.IsCompleted)
            {
                state.TaskCompletionSource.TrySetException(new InvalidOperationException("ffmpeg did not start the conversion: " + runner.StandardError));
            }

            // Returned without waiting for ffmpeg; callers await state.TaskCompletionSource.Task
            // for the outcome.
            return state;
        }
    }
}
