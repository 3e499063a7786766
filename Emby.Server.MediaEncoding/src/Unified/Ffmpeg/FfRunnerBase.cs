/*
 * Runs one of three ffmpeg-family executables as a local child process, taking the executable path
 * from the ffmpeg configuration according to the run type fixed at construction. The constructor
 * resolves the configuration, capabilities and environment info through GetService and registers a
 * URL sanitation extension. Recorded standard output, standard error and the logged command line
 * all pass through that extension's MarkSecrets before anything outside sees them. Start picks the
 * path and working directory and hands them to the base Run. OnBeforeStartProcess forces UTF-8
 * output for probe runs and applies configured environment variables unless a subclass sets
 * SkipApplyEnvironmentVariables.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.DiagnosticsModel;
using Emby.Server.MediaEncoding.Unified.Ffmpeg.ProcessRunExtensions;
using Emby.Model.ProcessRun;
using Emby.ProcessRun.Common;
using Emby.ProcessRun.Extensions;
using Emby.ProcessRun.Runners;
using MediaBrowser.Common;
using MediaBrowser.Controller.Base;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using OperatingSystem = MediaBrowser.Model.System.OperatingSystem;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg
{
    /// <summary>
    /// Subclasses add their own extensions and stop logic but reuse Start, output sanitising and
    /// environment setup from here.
    /// </summary>
    public class FfRunnerBase : ProcessRunnerCommon, IFfmpegRunner, IProcessRunnerWithOutput
    {
        private readonly IFfmpegConfiguration ffmpegConfig;
        private readonly FfmpegCapabilities ffmpegCapabilities;
        private readonly FfRunType runType;
        private readonly IEnvironmentInfo environmentInfo;

        public FfRunnerBase(
            string name,
            string logFilePath,
            ILogger logger,
            IApplicationHost applicationHost,
            FfRunType runType,
            bool enableProcessStats)
                : base(
                      name,
                      logFilePath,
                      true,
                      true,
                      logger,
                      enableProcessStats,
                      new Emby.ProcessRun.Targets.ProcessTargetLocal(),
                      new ServiceRoot(applicationHost))
        {
            // Configuration and capabilities are read once from the manager here, so every later
            // Start uses these same objects.
            var ffmpegManager = GetService<IFfmpegManager>();
            ffmpegConfig = ffmpegManager.FfmpegConfiguration;
            ffmpegCapabilities = ffmpegManager.FfmpegCapabilities;
            this.runType = runType;
            environmentInfo = GetService<IEnvironmentInfo>();

            // Both streams are recorded so that StandardOutput, StandardError and LogOutput have
            // text to return after the run.
            RecordStandardOutput = true;
            RecordStandardError = true;

            // The sanitation extension is registered in the constructor, so it is already present
            // for the command-line log text and both output properties.
            var extension = new UrlSanitationExtension();
            AddExtension(extension);
            extension.Init(this);
        }

        protected FfmpegCapabilities FfmpegCapabilities => ffmpegCapabilities;

        /// <summary>
        /// Returns the recorded error text with secrets marked when the sanitation extension is
        /// registered, and the raw base text otherwise.
        /// </summary>
        public override string StandardError
        {
            get
            {
                var extension = GetExtension<UrlSanitationExtension>();
                if (extension != null) return extension.MarkSecrets(base.StandardError);

                return base.StandardError;
            }
        }

        public override string StandardOutput
        {
            get
            {
                var extension = GetExtension<UrlSanitationExtension>();
                if (extension != null) return extension.MarkSecrets(base.StandardOutput);

                return base.StandardOutput;
            }
        }

        /// <summary>
        /// Explicit interface member that exposes the base Result to callers holding the runner as
        /// IProcessRunnerWithOutput.
        /// </summary>
        IProcessResult IProcessRunnerWithOutput.Result => Result;

        /// <summary>
        /// When set by a subclass, OnBeforeStartProcess leaves the configured environment variables
        /// off the child process.
        /// </summary>
        protected bool SkipApplyEnvironmentVariables { get; set; }

        #region Start methods

        public void Start(string commandLineArgs)
        {
            try
            {
                string fileName;
                // The run type chooses the configured path; a value outside the three cases
                // throws, and the catch below logs and rethrows it.
                switch (runType)
                {
                    case FfRunType.Ffmpeg:
                        fileName = ffmpegConfig.EncoderPath;
                        break;
                    case FfRunType.Ffprobe:
                        fileName = ffmpegConfig.ProbePath;
                        break;
                    case FfRunType.Ffdetect:
                        fileName = ffmpegConfig.DetectPath;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(runType));
                }

                // By default the process runs in the folder that holds the executable.
                string workingDirectory = GetService<IFileSystem>().GetDirectoryName(fileName);

                // On Linux the working directory is cleared to null, and the base Run receives
                // null instead of the executable's folder.
                if (environmentInfo.OperatingSystem == OperatingSystem.Linux)
                {
                    workingDirectory = null;
                }

                base.Run(fileName, commandLineArgs, workingDirectory);
            }
            catch (Exception e)
            {
                // The failure is logged with the runner name, run type and working folder, then
                // rethrown unchanged so the caller still sees it.
                Logger.ErrorException("ProcessRun '{0}': Error starting {1}. WorkingFolder: {2}", e, Name, runType, WorkingFolder);
                throw;
            }
        }

        /// <summary>
        /// Logs at most the first 500 characters of output and the first 2000 of error output, each
        /// under its own title, and skips empty streams. For example, 3000 characters of error text
        /// log only the first 2000. Both values come from the sanitised properties, so secrets are
        /// marked before logging.
        /// </summary>
        public void LogOutput(LogSeverity severity)
        {
            string value = StandardOutput;
            if (!string.IsNullOrEmpty(value))
            {
                string title = string.Format(CultureInfo.InvariantCulture, "ProcessRun '{0}' Output:", Name);
                Logger.LogMultiline(title, severity, new StringBuilder(value, 0, Math.Min(value.Length, 500), 0));
            }

            value = StandardError;
            if (!string.IsNullOrEmpty(value))
            {
                string title = string.Format(CultureInfo.InvariantCulture, "ProcessRun '{0}' Error Output:", Name);
                Logger.LogMultiline(title, severity, new StringBuilder(value, 0, Math.Min(value.Length, 2000), 0));
            }
        }
        protected override bool OnBeforeStartProcess(StartParams processStartInfo)
        {
            // Probe output is decoded as UTF-8 whatever the platform default encoding is.
            if (runType == FfRunType.Ffprobe)
            {
                processStartInfo.StandardOutputEncoding = Encoding.UTF8;
            }

            if (!SkipApplyEnvironmentVariables)
            {
                // Assigning through the indexer replaces an existing variable of the same name, so
                // a configured value overrides an inherited one, and a later duplicate entry wins
                // over an earlier one.
                foreach (var envVar in ffmpegConfig.EnvironmentVariables)
                {
                    processStartInfo.EnvironmentVariables[envVar.VariableName] = envVar.Value;
                }
            }

            return base.OnBeforeStartProcess(processStartInfo);
        }

        /// <summary>
        /// The command line is logged after MarkSecrets, so arguments such as URLs are marked like
        /// the output streams.
        /// </summary>
        protected override string GetExecuteLogText(StartParams processStartInfo)
        {
            var executeLogText = base.GetExecuteLogText(processStartInfo);
            var extension = GetExtension<UrlSanitationExtension>();
            if (extension != null) executeLogText = extension.MarkSecrets(executeLogText);

            return executeLogText;
        }

        #endregion
    }
}
