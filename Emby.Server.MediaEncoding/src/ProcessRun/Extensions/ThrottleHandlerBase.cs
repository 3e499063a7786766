/*
 * Runs a periodic check while the process runs and sends throttle commands to ffmpeg through the
 * command handler. The timer starts when the process starts. The first tick launches a background
 * probe of the commands ffmpeg supports and returns, and later ticks ask the subclass for a value
 * and send it only when it differs from the last accepted one. CurrentThrottle changes only after
 * a send succeeds, and each success is recorded with the time elapsed since process start. Exit
 * stops the timer. If throttling proves unsupported, the handler disposes itself, dropping its
 * state and handler references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Emby.ProcessRun.CoreProcess;
using Emby.ProcessRun.Extensions;
using Emby.Server.MediaEncoding.Encoder;
using Emby.Server.MediaEncoding.Unified.Ffmpeg.ProcessRunExtensions;
using MediaBrowser.Model.Logging;

namespace Emby.Server.MediaEncoding.ProcessRun.Extensions
{
    public abstract class ThrottleHandlerBase : ProcessRunExtensionBase, IProcessThrottle
    {

        private EncodingJobInfo state;
        private FfmpegCommandHandler commandHandler;

        private Timer timer;
        private readonly int checkIntervalMs;

        protected ThrottleHandlerBase(EncodingJobInfo state, FfmpegCommandHandler commandHandler, int checkIntervalMs, ILogger logger)
        {
            Logger = logger;
            this.state = state;
            this.commandHandler = commandHandler;
            this.checkIntervalMs = checkIntervalMs;

            // Starts as null, so the capability check in TimerCallback runs on the first
            // tick.
            IsThrottleSupported = null;
        }

        protected abstract int CalculateThrottle(EncodingJobInfo jobInfo);

        /// <summary>
        /// Keyed by elapsed time since process start, kept in ascending order; Add throws on an
        /// equal key.
        /// </summary>
        private readonly SortedDictionary<TimeSpan, int> throttleHistory = new SortedDictionary<TimeSpan, int>();

        public int? CurrentThrottle { get; private set; }
        public bool? IsThrottleSupported { get; private set; }
        /// <summary>
        /// Keys become seconds, so a change accepted 12.5 s after start appears as (12.5, 100).
        /// </summary>
        public Tuple<double, int>[] ThrottleHistory => throttleHistory
            .Select(t => new Tuple<double, int>(t.Key.TotalSeconds, t.Value)).ToArray();

        protected ILogger Logger { get; }


        public override void OnProcessStarted(ICoreProcess process)
        {
            base.OnProcessStarted(process);

            // The first tick comes after one interval, not at once, and callbacks run on
            // thread-pool threads.
            timer = new Timer(TimerCallback, null, checkIntervalMs, checkIntervalMs);
        }

        /// <summary>
        /// Stops further ticks and clears CurrentThrottle, but keeps IsThrottleSupported and the
        /// history for later reading.
        /// </summary>
        public override void OnProcessExit(int exitCode)
        {
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }

            CurrentThrottle = null;
        }

        private void TimerCallback(object c)
        {
            var proc = Process;
            // Process is read once into a local so the rest of the tick uses one reference even if
            // disposal clears the property.
            if (proc == null || !ProcessRunner.IsRunning) return;

            if (IsThrottleSupported == null)
            {
                // The tick returns without calculating, so the first throttle decision waits for a
                // later tick after the probe has set the flag.
                Task.Run(async () => await CheckThrottleCapability(CancellationToken.None));
                return;
            }

            if (IsThrottleSupported == true)
            {

                // Null counts as 0, so an unthrottled job whose calculation also gives 0 sends
                // nothing.
                int curThrottle = CurrentThrottle ?? 0;
                int newThrottle = CalculateThrottle(state);

                // Only changes are sent: 0 to 100 sends a command, while 100 followed by 100 does
                // nothing.
                if (curThrottle != newThrottle)
                {
                    Task.Run(async () => await TrySetThrottle(newThrottle, proc, CancellationToken.None));
                }
            }


        }

        private async Task CheckThrottleCapability(CancellationToken token)
        {
            try
            {
                var res = await commandHandler.CheckSupportedCommands(token).ConfigureAwait(false);

                // A null answer is treated the same as unsupported.
                if (res == null)
                {
                    IsThrottleSupported = false;
                    Logger.Error("ThrottleHandlerBase:CheckThrottleCapability: CheckSupportedCommands returned null!");
                }
                else
                {
                    // Supported only when the returned commands include SetThrottle.
                    IsThrottleSupported = res.Contains(FfmpegCommand.SetThrottle);
                }
            }
            catch (Exception x)
            {
                IsThrottleSupported = false;
                Logger.ErrorException("ThrottleHandlerBase:CheckThrottleCapability failed", x);
            }

            if (IsThrottleSupported == false)
            {
                //free ourselves.
                Logger.Info("ThrottleHandlerBase:CheckThrottleCapability: Throttling is not supported with the configured version of ffmpeg!");
                // Disposal stops the timer and clears the state and handler references, so no
                // further ticks or sends follow.
                Dispose();
            }
            else
            {
                Logger.Debug("ThrottleHandlerBase:CheckThrottleCapability: ffmpeg throttling is supported.");
            }
        }

        private async Task TrySetThrottle(int throttleMs, ICoreProcess proc, CancellationToken token)
        {
            // On a failed send nothing is recorded, so the next tick still sees the old value and
            // tries again.
            if (await commandHandler.SendThrottleCommand(throttleMs, token).ConfigureAwait(false))
            {
                CurrentThrottle = throttleMs;
                // The history key is elapsed time since process start, not wall-clock time.
                throttleHistory.Add(DateTimeOffset.Now.Subtract(proc.StartTime), CurrentThrottle ?? 0);
            }
        }

        /// <summary>
        /// Runs before the base clears ProcessRunner and Process when disposed through IDisposable;
        /// stopping the timer first ends any further callbacks.
        /// </summary>
        protected override void Dispose()
        {
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }

            CurrentThrottle = null;

            state = null;
            commandHandler = null;
        }
    }
}
