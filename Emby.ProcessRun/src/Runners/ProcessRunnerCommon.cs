using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Emby.ProcessRun.Common;
using Emby.ProcessRun.CoreProcess;
using Emby.ProcessRun.Extensions;
using Emby.ProcessRun.Manager;
using Emby.ProcessRun.Targets;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.ProcessRun.Runners
{
    /// <summary>
    /// Runs an external program: starts it with arguments, reads its standard output and error
    /// line by line, records them on request, lets its extensions watch every step, and reports
    /// the exit. A runner can be started again after its process has exited.
    /// </summary>
    public class ProcessRunnerCommon : IDisposable
    {
        /// <summary>
        /// How long a kill is given to end the process and its exit handling.
        /// </summary>
        private const int KillWaitMs = 5000;

        private readonly object sync = new object();
        private readonly bool logStandardOutput;
        private readonly bool logStandardError;
        private readonly bool enableProcessStats;
        private readonly ProcessTargetLocal target;
        private readonly IServiceRoot serviceRoot;

        private ProcessRunExtensionBase[] extensions = Array.Empty<ProcessRunExtensionBase>();
        private StringBuilder standardOutput;
        private StringBuilder standardError;
        private ICoreProcess process;
        private TaskCompletionSource<bool> exited;
        private bool initialized;

        /// <param name="logFilePath">Null or empty: no log file.</param>
        /// <param name="logStandardOutput">Whether the log file gets the standard output lines.</param>
        /// <param name="logStandardError">Whether the log file gets the standard error lines.</param>
        /// <param name="enableProcessStats">Whether a CPU monitor watches the process.</param>
        public ProcessRunnerCommon(
            string name,
            string logFilePath,
            bool logStandardOutput,
            bool logStandardError,
            ILogger logger,
            bool enableProcessStats,
            ProcessTargetLocal target,
            IServiceRoot serviceRoot)
        {
            Name = name;
            LogFilePath = logFilePath;
            this.logStandardOutput = logStandardOutput;
            this.logStandardError = logStandardError;
            Logger = logger;
            this.enableProcessStats = enableProcessStats;
            this.target = target;
            this.serviceRoot = serviceRoot;
        }

        /// <summary>
        /// Raised after the exit has been handled; the process manager unregisters the runner on it.
        /// </summary>
        internal event EventHandler ProcessExited;

        public string Name { get; }

        /// <summary>
        /// File name and arguments of the last start, as given to Run.
        /// </summary>
        public string CommandLine { get; private set; }

        public string WorkingFolder { get; private set; }

        public bool IsRunning { get; private set; }

        /// <summary>
        /// Null until the process of the last start has exited.
        /// </summary>
        public int? LastExitCode { get; private set; }

        public bool RecordStandardOutput { get; set; }

        public bool RecordStandardError { get; set; }

        /// <summary>
        /// The recorded standard output of the last start; null when it was not recorded.
        /// </summary>
        public virtual string StandardOutput
        {
            get
            {
                lock (sync)
                {
                    return standardOutput?.ToString();
                }
            }
        }

        public virtual string StandardError
        {
            get
            {
                lock (sync)
                {
                    return standardError?.ToString();
                }
            }
        }

        public ProcessResult Result => new ProcessResult(LastExitCode, StandardOutput, StandardError);

        protected ILogger Logger { get; }

        protected virtual string LogFilePath { get; }

        protected IFileSystem FileSystem => GetService<IFileSystem>();

        public T GetService<T>()
        {
            return serviceRoot == null ? default : serviceRoot.GetService<T>();
        }

        public void AddExtension(ProcessRunExtensionBase extension)
        {
            lock (sync)
            {
                extensions = extensions.Append(extension).ToArray();
            }
        }

        public T GetExtension<T>()
            where T : class
        {
            return extensions.OfType<T>().FirstOrDefault();
        }

        public virtual bool TreatExitCodeAsFailure(int exitCode)
        {
            return exitCode != 0;
        }

        /// <summary>
        /// Starts the process. False when an extension or subclass cancelled the start; throws when
        /// the process is running already or cannot be started.
        /// </summary>
        public bool Run(string fileName, string arguments, string workingDirectory)
        {
            if (IsRunning)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "ProcessRun '{0}': the process is running already", Name));
            }

            // Subclasses set up their extensions here, after their own constructors have run.
            if (!initialized)
            {
                initialized = true;
                OnInitialize();
            }

            CommandLine = fileName + " " + arguments;
            WorkingFolder = workingDirectory;
            var startParams = new StartParams { FileName = fileName, Arguments = arguments, WorkingDirectory = workingDirectory };

            if (!OnBeforeStartProcess(startParams))
            {
                Logger.Info("ProcessRun '{0}': start cancelled", Name);
                return false;
            }

            Logger.Info("{0}", GetExecuteLogText(startParams));

            lock (sync)
            {
                standardOutput = RecordStandardOutput ? new StringBuilder() : null;
                standardError = RecordStandardError ? new StringBuilder() : null;
            }

            LastExitCode = null;
            process?.Dispose();

            try
            {
                process = target.StartProcess(startParams);
            }
            catch (Exception ex)
            {
                process = null;
                foreach (var extension in extensions)
                {
                    extension.OnProcessError(ex);
                }

                throw;
            }

            exited = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            IsRunning = true;
            GetService<IProcessManager>()?.RegisterProcess(this, true);

            foreach (var extension in extensions)
            {
                extension.OnProcessStarted(process);
            }

            _ = WatchProcess(process, exited);
            return true;
        }

        /// <summary>
        /// True when the process has exited (and its exit was handled) within the time, or was not started.
        /// </summary>
        public async Task<bool> WaitForExitAsync(int timeoutMs, CancellationToken cancellationToken = default)
        {
            var done = exited;
            if (done == null)
            {
                return true;
            }

            try
            {
                await done.Task.WaitAsync(TimeSpan.FromMilliseconds(timeoutMs), cancellationToken).ConfigureAwait(false);
                return true;
            }
            catch (TimeoutException)
            {
                return false;
            }
        }

        /// <summary>
        /// Waits for the exit up to the time, then kills the process and its children. True when it
        /// exited by itself.
        /// </summary>
        public async Task<bool> WaitAndKillAsync(int timeoutMs)
        {
            if (await WaitForExitAsync(timeoutMs).ConfigureAwait(false))
            {
                return true;
            }

            Logger.Info("ProcessRun '{0}': killing the process", Name);
            try
            {
                process.Kill();
            }
            catch (Exception ex)
            {
                Logger.ErrorException("ProcessRun '{0}': error killing the process", ex, Name);
            }

            await WaitForExitAsync(KillWaitMs).ConfigureAwait(false);
            return false;
        }

        public bool WaitAndKill(int timeoutMs)
        {
            return WaitAndKillAsync(timeoutMs).GetAwaiter().GetResult();
        }

        public void Dispose()
        {
            if (IsRunning)
            {
                WaitAndKill(0);
            }

            foreach (IDisposable extension in extensions)
            {
                extension.Dispose();
            }

            process?.Dispose();
        }

        /// <summary>
        /// Called once, before the first start: adds the log writer and the CPU monitor.
        /// </summary>
        protected virtual void OnInitialize()
        {
            if (!string.IsNullOrEmpty(LogFilePath))
            {
                var logWriter = new ProcessLogWriter(LogFilePath, logStandardOutput, logStandardError);
                AddExtension(logWriter);
                logWriter.Init(this);
            }

            if (enableProcessStats)
            {
                var monitor = new ProcessCpuMonitor(Logger);
                AddExtension(monitor);
                monitor.Init(this);
            }
        }

        /// <summary>
        /// Returning false cancels the start.
        /// </summary>
        protected virtual bool OnBeforeStartProcess(StartParams processStartInfo)
        {
            foreach (var extension in extensions)
            {
                if (!extension.OnBeforeStartProcess(processStartInfo))
                {
                    return false;
                }
            }

            return true;
        }

        protected virtual string GetExecuteLogText(StartParams processStartInfo)
        {
            return string.Format(CultureInfo.InvariantCulture, "ProcessRun '{0}' Execute: {1} {2}", Name, processStartInfo.FileName, processStartInfo.Arguments);
        }

        protected virtual void OnOutputDataReceived(ReadOnlySpan<char> data)
        {
            if (RecordStandardOutput)
            {
                Record(ref standardOutput, data);
            }

            foreach (var extension in extensions)
            {
                extension.OnOutputDataReceived(data);
            }
        }

        protected virtual void OnErrorDataReceived(ReadOnlySpan<char> data)
        {
            if (RecordStandardError)
            {
                Record(ref standardError, data);
            }

            foreach (var extension in extensions)
            {
                extension.OnErrorDataReceived(data);
            }
        }

        protected virtual void OnProcessExit(int exitCode)
        {
            foreach (var extension in extensions)
            {
                extension.OnProcessExit(exitCode);
            }
        }

        private void Record(ref StringBuilder builder, ReadOnlySpan<char> data)
        {
            lock (sync)
            {
                (builder ??= new StringBuilder()).Append(data).Append('\n');
            }
        }

        private async Task WatchProcess(ICoreProcess coreProcess, TaskCompletionSource<bool> done)
        {
            var output = ReadLines(coreProcess.StandardOutput, false);
            var error = ReadLines(coreProcess.StandardError, true);

            await coreProcess.WaitForExitAsync(CancellationToken.None).ConfigureAwait(false);
            await Task.WhenAll(output, error).ConfigureAwait(false);

            var exitCode = coreProcess.ExitCode;
            LastExitCode = exitCode;
            IsRunning = false;
            Logger.Info("ProcessRun '{0}': process exited with code {1}", Name, exitCode);

            try
            {
                OnProcessExit(exitCode);
            }
            catch (Exception ex)
            {
                Logger.ErrorException("ProcessRun '{0}': error handling the process exit", ex, Name);
            }

            ProcessExited?.Invoke(this, EventArgs.Empty);
            done.TrySetResult(true);
        }

        private async Task ReadLines(StreamReader reader, bool isError)
        {
            try
            {
                string line;
                while ((line = await reader.ReadLineAsync().ConfigureAwait(false)) != null)
                {
                    // A failing handler must not stop the reading, or the process blocks on a full pipe.
                    try
                    {
                        if (isError)
                        {
                            OnErrorDataReceived(line.AsSpan());
                        }
                        else
                        {
                            OnOutputDataReceived(line.AsSpan());
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.ErrorException("ProcessRun '{0}': error handling the process output", ex, Name);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorException("ProcessRun '{0}': error reading the process output", ex, Name);
            }
        }
    }
}
