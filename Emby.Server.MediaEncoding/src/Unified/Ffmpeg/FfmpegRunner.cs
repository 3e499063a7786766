/*
 * Runs one ffmpeg process for an encoding job and reports whether it produced usable output. Start
 * takes either a command object or a raw argument string. It applies the diagnostic search/replace
 * and a log level prefix, launches the process, then checks the chosen validation method every 50
 * ms until output appears, the process stops or the token is cancelled. OnInitialize attaches a
 * command handler, an optional throttle and a transcoding state reader as extensions; the reader
 * is what FirstReportReceived validation reads. Before each launch a header goes to the per-job
 * log file. When a filter graph file was requested, a compressed block of extra data is appended
 * on exit, before Exited is raised.
 */
#nullable disable

#pragma warning disable CS1591, SA1600

using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Emby.Ffmpeg.Model;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.GraphModel;
using Emby.Model.Sanitation;
using Emby.ProcessRun.Common;
using Emby.ProcessRun.Extensions;
using Emby.ProcessRun.Runners;
using Emby.Server.MediaEncoding.Api;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Encoder;
using Emby.Server.MediaEncoding.ProcessRun.Extensions;
using Emby.Server.MediaEncoding.Unified.Ffmpeg.Model;
using Emby.Server.MediaEncoding.Unified.Ffmpeg.ProcessRunExtensions;
using MediaBrowser.Common;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.Extensions;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Serialization;
using FfmpegCommand = Emby.Ffmpeg.Model.FfmpegCommand;
using StringHelper = MediaBrowser.Model.Extensions.StringHelper;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg
{
    /// <summary>
    /// Adds ffmpeg-specific startup validation, log headers, throttling and graceful shutdown on
    /// top of the FfRunnerBase process handling.
    /// </summary>
    public class FfmpegRunner : FfRunnerBase, IEncodingRunner
    {
        /// <summary>
        /// Stderr line allowance per launch: calls 1 to 300 arrive with recording on, and the 301st
        /// call switches RecordStandardError off before passing the data on.
        /// </summary>
        private const int LogLimit = 300;

        /// <summary>
        /// The throttle buffer and hysteresis that the diagnostic options can override.
        /// </summary>
        private const int ThrottleBufferSeconds = 200;
        /// <summary>
        /// These two constants are used through ?? in OnInitialize, so they apply only when the
        /// matching diagnostic override is null.
        /// </summary>
        private const int ThrottleHysteresisSeconds = 7;
        /// <summary>
        /// Feeds log file naming, the throttling decision, the state reader and the log header;
        /// CreateLogFilePath reads it during construction.
        /// </summary>
        private readonly EncodingJobInfo jobState;
        private readonly MediaBrowser.Model.System.IEnvironmentInfo environmentInfo;

        /// <summary>
        /// Picks which check ValidateEncoderOutput performs; validationPath is the file it inspects
        /// and also appears in End's log messages.
        /// </summary>
        private readonly OutputValidationMethod validationMethod;
        private readonly string validationPath;

        private readonly IServerConfigurationManager configurationManager;
        private readonly EncodingOptions encodingOptions;
        private readonly EncodingDiagnosticOptions diagnosticOptions;
        private readonly IApplicationHost applicationHost;
        private readonly IJsonSerializer jsonSerializer;
        private readonly ExtraLogData extraLogData;

        /// <summary>
        /// Throttling is attached only when this is true, the job is a StreamState and throttling
        /// is enabled in the encoding options.
        /// </summary>
        private readonly bool allowThrottle;
        /// <summary>
        /// When set, this wins over encodingOptions.ThrottlingMethod.
        /// </summary>
        private readonly ThrottlingMethod? throttlingMethod;

        /// <summary>
        /// Set by Start(FfmpegCommand) and read at process exit to locate the filter graph file.
        /// </summary>
        private FfmpegCommand command;

        /// <summary>
        /// The first launch with a job writes the full environment header; any later launch through
        /// this runner writes only the short form.
        /// </summary>
        private bool isInitialInfoLogged = false;
        private int logCount = 0;

        public FfmpegRunner(
            string name,
            EncodingJobInfo jobState,
            ILogger logger,
            OutputValidationMethod validationMethod,
            string validationPath,
            IApplicationHost applicationHost,
            bool allowThrottle,
            ThrottlingMethod? throttlingMethod)
            : base(name, null, logger, applicationHost, FfRunType.Ffmpeg, true)
        {
            this.jobState = jobState;
            environmentInfo = applicationHost.Resolve<MediaBrowser.Model.System.IEnvironmentInfo>();
            this.validationMethod = validationMethod;
            this.validationPath = validationPath;

            this.configurationManager = applicationHost.Resolve<IServerConfigurationManager>();

            // Encoding and diagnostic options are read once here, so configuration changes made
            // after construction do not affect this runner.
            encodingOptions = configurationManager.GetEncodingOptions();

            diagnosticOptions = GetService<IEncodingDiagnosticOptionsManager>().GetEncodingDiagnosticOptions();

            this.applicationHost = applicationHost;
            jsonSerializer = applicationHost.Resolve<IJsonSerializer>();
            this.allowThrottle = allowThrottle;
            this.throttlingMethod = throttlingMethod;

            // Must run after configurationManager and jobState are assigned, because
            // CreateLogFilePath uses both and probes the log directory for a free name.
            LogFilePath = CreateLogFilePath();

            extraLogData = new ExtraLogData();

            // Copies the diagnostic switch into the base runner's property, which decides whether
            // environment variables are applied at launch.
            SkipApplyEnvironmentVariables = this.diagnosticOptions.SkipApplyEnvironmentVariables;
        }

        /// <summary>
        /// Event Handlers
        /// </summary>
        public event EventHandler<GenericEventArgs<int>> Exited;

        /// <summary>
        /// Both are non-null only when the diagnostic search text matched in the last Start(string)
        /// call; LogCommandLineChange reads them.
        /// </summary>
        private string originalCommandLine;
        private string modifiedCommandLine;

        protected override string LogFilePath { get; }

        protected FfmpegCommandHandler CommandHandler { get; private set; }

        protected TranscodingStateReader EncodingStateReader { get; private set; }

        /// <summary>
        /// Stays null when no throttle was attached; the state reader is given this value as it
        /// stands.
        /// </summary>
        protected IProcessThrottle ThrottleHandler { get; private set; }

        /// <summary>
        /// Execution Methods
        /// </summary>
        public Task<bool> Start(FfmpegCommand ffmpegCommand, CancellationToken cancellationToken)
        {
            command = ffmpegCommand;

            // Requests a filter graph report next to the log file, e.g. ".../ffmpeg-remux-7_1.txt"
            // becomes ".../ffmpeg-remux-7_1graph.txt"; Replace changes every ".txt" match,
            // ignoring case.
            if (FfmpegCapabilities.SupportsFilterGraphReport && command is not null && LogFilePath.IsNotEmpty())
            {
                //// Generate report of filter graph to logs directory
                command.Options.print_graphs_file = LogFilePath.Replace(".txt", "graph.txt", StringComparison.OrdinalIgnoreCase);
            }

            try
            {
                // A serialization failure is only logged, so the process still starts without the
                // command model in the extra data.
                extraLogData.Command = command?.ToSerializationModel();
            }
            catch (Exception e)
            {
                Logger.ErrorException("Error serializing ffmpeg command", e);
            }

            // A null command yields a null argument string, which is passed on unchanged.
            var commandLineString = command?.BuildCommandLine();
            return Start(commandLineString, cancellationToken);
        }

        /// <summary>
        /// Returns true only when the output check passed and the process either still runs or
        /// stopped with an exit code not treated as failure.
        /// </summary>
        public async Task<bool> Start(string commandLineArgs, CancellationToken cancellationToken)
        {
            // Built from the diagnostic level and timestamp support: a level with timestamps gives
            // "timing+<level>", timestamps alone give "+timing", and a level alone gives just the
            // level name.
            var logLevelValue = string.Empty;

            //// Diagnostic Options that can copy and paste directly into the ffmpeg command line argument string.
            //// Uses case invariant compare, compares entire string.
            if (diagnosticOptions.CommandLineOptions.SearchText.IsNotEmpty() &&
                StringHelper.ContainsIgnoreCase(commandLineArgs, diagnosticOptions.CommandLineOptions.SearchText))
            {
                // Kept before replacement so the log can show both versions; Replace swaps every
                // case-insensitive occurrence, not just the first.
                originalCommandLine = commandLineArgs;

                commandLineArgs = commandLineArgs.Replace(
                    diagnosticOptions.CommandLineOptions.SearchText,
                    diagnosticOptions.CommandLineOptions.ReplaceText,
                    StringComparison.OrdinalIgnoreCase);

                modifiedCommandLine = commandLineArgs;
            }
            else
            {
                originalCommandLine = null;
                modifiedCommandLine = null;
            }

            if (diagnosticOptions.TranscodingLogLevel != FfmpegLogLevel.None)
            {
                // The enum name is lowercased to form the ffmpeg level text; None leaves the value
                // empty.
                logLevelValue = diagnosticOptions.TranscodingLogLevel.ToString().ToLowerInvariant();
            }

            if (FfmpegCapabilities.SupportsLogTimeStamps)
            {
                logLevelValue = string.IsNullOrEmpty(logLevelValue)
                                    ? "+timing"
                                    : "timing+" + logLevelValue;
            }

            if (!string.IsNullOrEmpty(logLevelValue))
            {
                // Prepended ahead of all other arguments, e.g. "-loglevel +timing -i ...".
                commandLineArgs = string.Format(CultureInfo.InvariantCulture, "-loglevel {0} {1}", logLevelValue, commandLineArgs);
            }

            // Launches through the base runner; the loop below polls only while the base reports
            // IsRunning.
            Start(commandLineArgs);

            var outputExists = false;
            // Each pass checks output, then waits 50 ms; the loop ends when output appears, the
            // process stops or the token is cancelled, which leaves outputExists false.
            while (IsRunning)
            {
                outputExists = ValidateEncoderOutput();

                if (outputExists)
                {
                    break;
                }

                try
                {
                    await Task.Delay(50, cancellationToken).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    Logger.Debug("Request {0} cancelled during ValidateEncoderOutput", Name);
                    break;
                }
            }

            // very important to perform last minute output validation here.
            // on some server ( very high load and speedy auto scaling machines ), server is not able to perform any cancellation token operation and Sys.exit ( when its busy )
            // in this situation, there is no other chance outputs were not validated. this will prevent double transcode request by client that makes server even more busy.
            if (!outputExists && !cancellationToken.IsCancellationRequested)
            {
                // One last check covers output that appeared just as the process stopped; it is
                // skipped when the request was cancelled.
                outputExists = ValidateEncoderOutput();
            }

            // Failure when the process stopped without an exit code or with a failing one, or when
            // no output was seen; e.g. ffmpeg exits quickly after writing the file with an
            // accepted code, so the result is true, whereas a cancelled start always ends here
            // with a short kill and false.
            if ((!IsRunning
                && (!LastExitCode.HasValue
                    || TreatExitCodeAsFailure(LastExitCode.Value)))
                || !outputExists)
            {
                await WaitAndKillAsync(100).ConfigureAwait(false);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Order matters: the command handler exists before the throttle, which receives it, and
        /// the state reader comes last because it receives ThrottleHandler and the CPU monitor
        /// extension.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();

            CommandHandler = new FfmpegCommandHandler(Logger);
            AddExtension(CommandHandler);
            CommandHandler.Init(this);

            var processLogger = GetExtension<ProcessLogWriter>();

            // Only streaming jobs can be throttled, and only when both the caller and the global
            // encoding options allow it.
            if (jobState is StreamState streamState && allowThrottle && encodingOptions.EnableThrottling)
            {
                var throttling = throttlingMethod ?? encodingOptions.ThrottlingMethod;
                ThrottleHandlerBase throttle;

                switch (throttling)
                {
                    case ThrottlingMethod.BySegmentRequest:
                        // Both throttle types get the same buffer and hysteresis values, with
                        // diagnostic overrides taking precedence over the constants.
                        throttle = new ThrottleBySegmentRequest(diagnosticOptions.ThrottleOptions.OverrideThrottleBufferSize ?? ThrottleBufferSeconds, diagnosticOptions.ThrottleOptions.OverrideThrottleHysteresis ?? ThrottleHysteresisSeconds, streamState, CommandHandler, Logger);
                        break;

                    case ThrottlingMethod.ByStreamBufferSize:
                        throttle = new ThrottleByStreamBufferSize(diagnosticOptions.ThrottleOptions.OverrideThrottleBufferSize ?? ThrottleBufferSeconds, diagnosticOptions.ThrottleOptions.OverrideThrottleHysteresis ?? ThrottleHysteresisSeconds, streamState, CommandHandler, Logger);
                        break;

                    default:
                        // An unknown method aborts initialization with this exception.
                        throw new ArgumentOutOfRangeException("throttlingMethod");
                }

                ThrottleHandler = throttle;
                AddExtension(throttle);
                throttle.Init(this);
            }

            if (jobState is not null)
            {
                // Without a job no reader is created, so no transcoding progress is tracked.
                EncodingStateReader = new TranscodingStateReader(jobState, FfmpegCapabilities, GetExtension<ProcessCpuMonitor>(), ThrottleHandler);
                AddExtension(EncodingStateReader);
                EncodingStateReader.Init(this);
            }
        }

        /// <summary>
        /// Called when [before start process].
        /// </summary>
        /// <param name="processStartInfo">The process start information.</param>
        protected override bool OnBeforeStartProcess(StartParams processStartInfo)
        {
            // The executable and its arguments, written to the log as one line.
            var commandLineLogMessage = string.Format(CultureInfo.InvariantCulture, "{0} {1}", processStartInfo.FileName, processStartInfo.Arguments);
            var processLogger = GetExtension<ProcessLogWriter>();
            // First launch with a job gets the full header; every other case writes codec info,
            // the transcode log, non-default encoder parameters and the command line.
            if (!isInitialInfoLogged && jobState is not null)
            {
                isInitialInfoLogged = true;
                var commandLineLogMessageInfo = CreateInitialInfo(jobState, commandLineLogMessage);
                processLogger.WriteLine(commandLineLogMessageInfo);
            }
            else
            {
                processLogger.WriteLine(string.Empty);
                processLogger.WriteLine(jobState?.TranscodeLog.GetCodecInfo());
                processLogger.WriteLine(jobState?.TranscodeLog.ToString());
                processLogger.WriteLine(string.Empty);

                var sb = new StringBuilder();
                CheckNonDefaultCodecParameters(jobState, sb);
                if (sb.Length > 0)
                {
                    processLogger.WriteLine(sb.ToString());
                }

                processLogger.WriteLine(commandLineLogMessage);
                processLogger.WriteLine(string.Empty);
                processLogger.WriteLine(LogCommandLineChange());
            }

            // Recording restarts for each launch and the counter resets, so each launch gets its
            // own LogLimit allowance.
            RecordStandardError = true;
            logCount = 0;

            return base.OnBeforeStartProcess(processStartInfo);
        }

        /// <summary>
        /// Returns an empty string when no diagnostic replacement was applied, so callers can
        /// append it unconditionally.
        /// </summary>
        private string LogCommandLineChange()
        {
            StringBuilder log = new StringBuilder();
            if (modifiedCommandLine.IsNotEmpty())
            {
                log.AppendLine();
                log.AppendLine("!!!WARNING!!!");
                log.AppendFormat(CultureInfo.InvariantCulture, "Applied Diagnostic Command Line Change: '{0}' >> '{1}'",
                    diagnosticOptions.CommandLineOptions.SearchText,
                    diagnosticOptions.CommandLineOptions.ReplaceText);
                log.AppendLine();
                log.AppendLine();
                log.AppendLine("Original:");
                log.AppendLine(originalCommandLine);
                log.AppendLine();
                log.AppendLine("Modified:");
                log.AppendLine(modifiedCommandLine);
                log.AppendLine(string.Empty);
            }

            return log.ToString();
        }

        protected override void OnErrorDataReceived(ReadOnlySpan<char> data)
        {
            if (RecordStandardError)
            {
                // Recording is only ever switched off here; it comes back on at the next launch in
                // OnBeforeStartProcess.
                if (logCount >= LogLimit)
                {
                    // if we reached the limit stop recording.
                    RecordStandardError = false;
                }
            }

            logCount++;

            base.OnErrorDataReceived(data);
        }

        protected override void OnProcessExit(int exitCode)
        {
            // Extra data is written before base exit handling and before Exited fires, so the
            // block is in the log when listeners react.
            AppendExtraLogData();
            base.OnProcessExit(exitCode);
            Exited?.Invoke(this, new GenericEventArgs<int>(exitCode));
        }

        /// <summary>
        /// Everything below, including the CPU history and the ExtraData block, runs only when a
        /// filter graph file was requested.
        /// </summary>
        private void AppendExtraLogData()
        {
            // Read the created filter graph file
            if (command is not null && command.Options.print_graphs_file.IsNotEmpty())
            {
                // Strips a leading '@' and surrounding single quotes in case the option value
                // carries them, e.g. "'/logs/agraph.txt'" becomes "/logs/agraph.txt".
                var graphFilename = command.Options.print_graphs_file.TrimStart('@').Trim('\'');

                Logger.Info("AppendExtraLogData - Read graph file: {0}", graphFilename);

                try
                {
                    if (FileSystem.FileExists(graphFilename))
                    {
                        using (var fileStream = FileSystem.OpenRead(graphFilename))
                        {
                            extraLogData.FilterGraphs = jsonSerializer.DeserializeFromStream<GraphData>(fileStream);
                            Logger.Info("AppendExtraLogData - Deserialized GraphData fileStream: {0:n} bytes Graph Count: {1}", fileStream.Length, extraLogData?.FilterGraphs?.Graphs?.Count);
                        }

                        // Deleted after the using block has closed the stream, so the file is no
                        // longer held open.
                        FileSystem.DeleteFile(graphFilename);
                        Logger.Info("AppendExtraLogData - File Deleted");
                    }
                    else
                    {
                        // A missing graph file is only a warning; CPU history and the ExtraData
                        // block are still written.
                        Logger.Warn("AppendExtraLogData: Unable read graph output file: {0}", graphFilename);
                    }

                    // Store CPU history
                    var processMonitor = GetExtension<ProcessCpuMonitor>();
                    if (processMonitor is not null)
                    {
                        extraLogData.CpuHistory = processMonitor.CpuHistory;
                    }

                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        jsonSerializer.SerializeToStream(extraLogData, memoryStream);
                        // Rewinds the serialized JSON so CopyTo reads it from the start.
                        memoryStream.Position = 0;

                        using (MemoryStream outStream = new MemoryStream())
                        {
                            // The GZipStream is disposed before outStream.ToArray is called, which
                            // flushes the compressed trailer; ToArray still works on a closed
                            // MemoryStream.
                            using (GZipStream zipStream = new GZipStream(outStream, CompressionMode.Compress))
                            {
                                // Copy from input to output
                                memoryStream.CopyTo(zipStream, (int)memoryStream.Length);
                            }

                            var processLogger = GetExtension<ProcessLogWriter>();

                            if (processLogger is not null)
                            {
                                // The block is a blank line, a "======= ExtraData" marker, base64
                                // of the gzipped JSON, then a "---" terminator.
                                processLogger.WriteLine(null);
                                processLogger.WriteLine("======= ExtraData");
                                byte[] bytes = outStream.ToArray();
                                processLogger.WriteLine(Convert.ToBase64String(bytes));
                                processLogger.WriteLine("---");
                                processLogger.Flush();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged and swallowed so the base exit handling and Exited
                    // still run.
                    Logger.ErrorException("Error during AppendExtraLogData", ex);
                }
            }
        }

        /// <summary>
        /// Does nothing when not running; otherwise sends ffmpeg's quit command and kills after 500
        /// ms if sending fails or throws, or if the process has not exited within 5000 ms.
        /// </summary>
        public async Task End(int msWaitBeforeKill)
        {
            if (!IsRunning)
            {
                return;
            }

            bool failed;
            try
            {
                Logger.Info("ProcessRun '{0}': Stopping ffmpeg process with q command for {1}", Name, validationPath);
                failed = !await CommandHandler.SendQuitCommand().ConfigureAwait(false);
            }
            catch
            {
                failed = true;
            }

            if (failed)
            {
                Logger.Info("Killing ffmpeg process for {0}", validationPath);
                WaitAndKill(500);
                return;
            }

            var sw = Stopwatch.StartNew();
            var waitSuccess = await WaitForExitAsync(5000).ConfigureAwait(false);

            if (!waitSuccess)
            {
                Logger.Info("ProcessRun '{0}': WaitForExitAsync failed. Killing ffmpeg process.", Name);
                WaitAndKill(500);
            }
            else
            {
                Logger.Debug("ProcessRun '{0}': WaitForExitAsync took {1}ms", Name, sw.ElapsedMilliseconds);
            }
        }

        /// <summary>
        /// Builds the first-launch header in order: timestamp and environment, client app and
        /// device, sanitized request URLs, media source JSON, user policy, active diagnostic
        /// options, codec and transcode logs, encoder parameters, any command line change and
        /// finally the command line.
        /// </summary>
        private string CreateInitialInfo(EncodingJobInfo state, string commandLineLogMessage)
        {
            StreamState streamState = state as StreamState;
            StringBuilder builder = new StringBuilder();
            var commandLineArgs = string.Join(" ", Environment.GetCommandLineArgs());

            builder.AppendLine(DateTimeOffset.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
            builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "Operating System: {0}", environmentInfo.OperatingSystemVersion));
            builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "OS/Process: {0}/{1}", environmentInfo.OsArchitecture, environmentInfo.ProcessArchitecture));
            builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "Emby Server version: {0}", applicationHost.ApplicationVersion));
            builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "Operating system: {0}", System.Environment.OSVersion));
            builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "Command Line: {0}", commandLineArgs));
            builder.AppendLine(string.Empty);

            var auth = state.AuthorizationInfo;
            if (auth is not null)
            {
                builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "App: {0} {1}", auth.Client, auth.Version));
                builder.AppendLine(auth.Device);
                if (!string.IsNullOrEmpty(state.UserAgent))
                {
                    builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "User-Agent: {0}", state.UserAgent));
                }

                builder.AppendLine(string.Empty);
            }

            // Only the host is masked in logged URLs; path and port stay readable.
            UrlSanitationOptions sanitationOptions = new UrlSanitationOptions
            {
                SanitizeHost = true,
                SanitizePath = false,
                SanitizePort = false,
            };

            if (streamState is not null)
            {
                if (!String.IsNullOrEmpty(streamState.ManifestAbsoluteUri))
                {
                    builder.AppendLine(streamState.ManifestAbsoluteUri.SanitizeUrl(sanitationOptions));
                    builder.AppendLine(string.Empty);
                }

                builder.AppendLine(streamState.AbsoluteUri.SanitizeUrl(sanitationOptions));
                builder.AppendLine(string.Empty);
            }

            builder.AppendLine(jsonSerializer.SerializeToString(state.MediaSource));
            builder.AppendLine(string.Empty);

            var user = state.User;
            // User policy is logged for stream jobs and for any request whose context is
            // Streaming.
            bool logUserPolicy = streamState != null || state.BaseRequest.Context == MediaBrowser.Model.Dlna.EncodingContext.Streaming;
            if (logUserPolicy && user is not null)
            {
                builder.AppendLine(string.Format(CultureInfo.InvariantCulture, ">>>>>>  User policy for {0}", user.Name));
                builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "        Allow Playback Remuxing: {0}", user.Policy.EnablePlaybackRemuxing));
                builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "        Allow Transcoding to Reduce Quality: {0}", user.Policy.EnableTranscodingQuality));
                builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "        Allow Video Playback Transcoding: {0}", user.Policy.EnableVideoPlaybackTranscoding));
                builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "        Allow Audio Playback Transcoding: {0}", user.Policy.EnableAudioPlaybackTranscoding));
                builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "        User Configuration always play default audio: {0}", user.Configuration.PlayDefaultAudioTrack));
                builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "        User Configuration remember selected audio: {0}", user.Configuration.RememberAudioSelections));
                builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "        User Configuration remember selected subtitles: {0}", user.Configuration.RememberSubtitleSelections));
                // Limits are printed only when positive; N0 groups thousands, e.g. 8000000 prints
                // as "8,000,000 bps".
                if (user.Policy.RemoteClientBitrateLimit > 0)
                {
                    builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "        User Remote Bitrate Limit: {0:N0} bps", user.Policy.RemoteClientBitrateLimit));
                }

                if (configurationManager.Configuration.RemoteClientBitrateLimit > 0)
                {
                    builder.AppendLine(string.Format(CultureInfo.InvariantCulture, "        Global Remote Bitrate Limit: {0:N0} bps", configurationManager.Configuration.RemoteClientBitrateLimit));
                }

                builder.AppendLine(string.Empty);
            }

            var changedOptions = diagnosticOptions.GetChangesFromDefault();
            if (changedOptions.Count > 0)
            {
                builder.AppendLine(">>>>>>  DIAGNOSTIC OPTIONS ACTIVE !!!");
                foreach (var item in changedOptions)
                {
                    builder.Append("Warning ");
                    // Removes the "EncodingDiagnosticOptions." prefix from each change's text,
                    // ignoring case.
                    builder.AppendLine(item.ToString().Replace("EncodingDiagnosticOptions.", string.Empty, StringComparison.OrdinalIgnoreCase));
                }

                builder.AppendLine(string.Empty);
            }

            var codecinfo = state.TranscodeLog.GetCodecInfo();
            if (!string.IsNullOrEmpty(codecinfo))
            {
                builder.AppendLine(codecinfo);
            }

            var transcodelog = state.TranscodeLog.ToString();
            if (!string.IsNullOrEmpty(transcodelog))
            {
                builder.AppendLine(transcodelog);
            }

            CheckNonDefaultCodecParameters(state, builder);
            builder.Append(LogCommandLineChange());

            builder.AppendLine(commandLineLogMessage);

            return builder.ToString();
        }

        /// <summary>
        /// Appends only when the video codec supports parameters, parameters exist and some differ
        /// from defaults; otherwise the builder is left untouched, which is why the caller checks
        /// its length.
        /// </summary>
        private static void CheckNonDefaultCodecParameters(EncodingJobInfo state, StringBuilder log)
        {
            if (state.VideoEncoder?.Codec?.SupportsParameters == true && state.VideoEncoder?.EncoderParameters != null)
            {
                var changes = state.VideoEncoder.EncoderParameters.GetChangesFromDefault();
                if (changes.Count > 0)
                {
                    log.AppendLine(">>>>>  Non-Default Encoder Parameters");
                    foreach (var change in changes)
                    {
                        log.Append("Warning ");
                        log.AppendLine(change.ToString());
                    }

                    log.AppendLine(string.Empty);
                }
            }
        }

        /// <summary>
        /// FileExistence accepts an empty file while FileSize needs at least one byte;
        /// FirstReportReceived depends on the state reader from OnInitialize, and any other method
        /// throws.
        /// </summary>
        private bool ValidateEncoderOutput()
        {
            switch (validationMethod)
            {
                case OutputValidationMethod.FirstReportReceived:
                    return EncodingStateReader.FirstReportReceived;

                case OutputValidationMethod.FileExistence:
                    return FileSystem.FileExists(validationPath);

                case OutputValidationMethod.FileSize:
                    var fileInfo = FileSystem.GetFileInfo(validationPath);
                    return fileInfo.Exists && fileInfo.Length > 0;

                default:
                    throw new ArgumentOutOfRangeException("validationMethod");
            }
        }

        private string CreateLogFilePath()
        {
            // A prefix from the request options wins; otherwise a generic prefix is narrowed
            // below.
            var logPrefix = jobState.BaseRequest is MediaBrowser.Controller.MediaEncoding.EncodingJobOptions options ? options.LogFileNamePrefix : null;

            if (string.IsNullOrEmpty(logPrefix))
            {
                logPrefix = "ffmpeg-transcode";

                // Reduce noise in the filename: ffmpeg-transcode-* --> ffmpeg-*
                if (jobState.IsVideoRequest && string.Equals(jobState.OutputVideoCodec, "copy", StringComparison.OrdinalIgnoreCase))
                {
                    // With video copied, a copied first audio stream gives "ffmpeg-directstream";
                    // anything else, including no audio streams at all, gives "ffmpeg-remux".
                    if (string.Equals(jobState.AudioStreams.FirstOrDefault()?.Codec, "copy", StringComparison.OrdinalIgnoreCase))
                    {
                        logPrefix = "ffmpeg-directstream";
                    }
                    else
                    {
                        logPrefix = "ffmpeg-remux";
                    }
                }
            }

            string logFilePath;
            var filesWithConflictingNamesExist = false;
            // If for some reason the path is already taken, further increase the counter
            var counter = 0;

            // Counter starts at 1 and grows until the name is free, e.g.
            // "ffmpeg-remux-<id>_1.txt", then "_2.txt" if that file already exists.
            do
            {
                counter++;
                logFilePath = Path.Combine(configurationManager.ApplicationPaths.LogDirectoryPath, string.Format(CultureInfo.InvariantCulture, "{0}-{1}_{2}.txt", logPrefix, jobState.Id, counter));
                filesWithConflictingNamesExist = FileSystem.FileExists(logFilePath);
            }
            while (filesWithConflictingNamesExist);

            return logFilePath;
        }
    }
}
