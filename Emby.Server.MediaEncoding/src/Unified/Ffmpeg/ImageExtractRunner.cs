/*
 * Runs ffmpeg to extract images from a source file. On initialisation it attaches a command
 * handler, used to send interactive commands, and a progress state reader. Start launches the
 * process through the base and cleans up at once if it is not running. Each run records at most
 * 300 error lines; the count and the recording flag are reset in OnBeforeStartProcess. End first
 * asks ffmpeg to quit with a 'q' command and falls back to killing the process when sending fails
 * or the process does not exit within five seconds. Exited is raised after the base exit handling,
 * with the exit code.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Emby.ProcessRun.Common;
using Emby.ProcessRun.Extensions;
using Emby.ProcessRun.Runners;
using Emby.Server.MediaEncoding.Unified.Ffmpeg.ProcessRunExtensions;
using MediaBrowser.Common;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Events;
using MediaBrowser.Model.Logging;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg
{
    public class ImageExtractRunner : FfRunnerBase, IEncodingRunner
    {
        #region Members

        /// <summary>
        /// Number of error-output lines recorded per run; lines after this many are still passed on
        /// but no longer recorded.
        /// </summary>
        private const int LogLimit = 300;

        private readonly IApplicationHost applicationHost;
        private readonly string sourceFile;

        /// <summary>
        /// Counts error lines in the current run; set back to zero before each start.
        /// </summary>
        private int logCount;

        #endregion

        #region Constructors

        public ImageExtractRunner(
            string name,
            string logFilePath,
            IApplicationHost applicationHost,
            ILogger logger,
            string sourceFile)
                : base(
                      name,
                      logFilePath,
                      logger,
                      applicationHost,
                      FfRunType.Ffmpeg,
                      false)
        {
            this.applicationHost = applicationHost;
            this.sourceFile = sourceFile;
        }

        /// <summary>
        /// Raised with the process exit code once the base has processed the exit.
        /// </summary>
        public event EventHandler<GenericEventArgs<int>> Exited;

        #endregion

        #region Properties

        protected FfmpegCommandHandler CommandHandler { get; private set; }

        protected ProgressStateReader EncodingStateReader { get; private set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns false when the process is not running right after the synchronous Start, after
        /// giving it 100 ms through WaitAndKillAsync so that a half-started process is cleaned up.
        /// </summary>
        public async Task<bool> Start(string commandLineArgs, CancellationToken cancellationToken)
        {
            Start(commandLineArgs);

            if (IsRunning is false)
            {
                await WaitAndKillAsync(100).ConfigureAwait(false);
                return false;
            }

            return true;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Each extension is added to the runner before Init is called on it, the same order the
        /// base constructor uses for the sanitation extension. End depends on CommandHandler being
        /// set here.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();

            CommandHandler = new FfmpegCommandHandler(this.Logger);
            AddExtension(CommandHandler);
            CommandHandler.Init(this);

            EncodingStateReader = new ProgressStateReader(0, null, FfmpegCapabilities);
            AddExtension(EncodingStateReader);
            EncodingStateReader.Init(this);
        }

        protected override bool OnBeforeStartProcess(StartParams processStartInfo)
        {
            // When a process log writer is attached, it receives a header block: runner name,
            // local timestamp with milliseconds, application version, a blank line, the full
            // command and another blank line.
            var writer = GetExtension<ProcessLogWriter>();
            if (writer != null)
            {
                var cmd = string.Format(CultureInfo.InvariantCulture, "{0} {1}", processStartInfo.FileName, processStartInfo.Arguments);
                writer.WriteLine(Name);
                writer.WriteLine(DateTimeOffset.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
                writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "Application version: {0}", applicationHost.ApplicationVersion));

                writer.WriteLine(string.Empty);

                writer.WriteLine(cmd);
                writer.WriteLine(string.Empty);
            }

            // Recording is switched back on for each start because the previous run may have
            // switched it off after reaching LogLimit.
            RecordStandardError = true;
            logCount = 0;
            
            return base.OnBeforeStartProcess(processStartInfo);
        }

        protected override void OnErrorDataReceived(ReadOnlySpan<char> data)
        {
            if (RecordStandardError && logCount >= LogLimit)
            {
                RecordStandardError = false; 
            }

            logCount += 1;

            base.OnErrorDataReceived(data);
        }

        protected override void OnProcessExit(int exitCode)
        {
            base.OnProcessExit(exitCode);
            // Listeners are notified only after the base has handled the exit.
            Exited?.Invoke(this, new GenericEventArgs<int>(exitCode));
        }

        /// <summary>
        /// Only negative exit codes count as failure, so an exit code of 1, for example, is not
        /// treated as failed.
        /// </summary>
        public override bool TreatExitCodeAsFailure(int exitCode)
        {
            return exitCode < 0;
        }
        
        #endregion

        #region Stop methods

        /// <summary>
        /// Does nothing when the process has already stopped. Otherwise it sends 'q' and waits up
        /// to 5000 ms for a clean exit. It kills the process after a 500 ms wait when sending
        /// fails, throws, or the wait times out.
        /// </summary>
        public async Task End(int msWaitBeforeKill)
        {
            if (IsRunning is false)
            {
                return;
            }

            bool shouldKill;
            try
            {
                Logger.Info("ProcessRun '{0}': Stopping ffmpeg image extraction with q command for {1}", Name, sourceFile);
                shouldKill = !await CommandHandler.SendQuitCommand().ConfigureAwait(false);
            }
            catch
            {
                shouldKill = true;
            }

            if (shouldKill)
            {
                Logger.Info("Killing ffmpeg image extraction process for {0}", sourceFile);
                base.WaitAndKill(500);
            }
            else
            {
                var sw = Stopwatch.StartNew();
                if ((await WaitForExitAsync(5000).ConfigureAwait(false)) is false)
                {
                    Logger.Info("ProcessRun '{0}': WaitForExitAsync failed. Killing ffmpeg process.", Name);
                    base.WaitAndKill(500);
                }
                else
                {
                    Logger.Debug("ProcessRun '{0}': WaitForExitAsync took {1}ms", Name, sw.Elapsed.Milliseconds);
                }
            }
        }

        #endregion
    }
}
