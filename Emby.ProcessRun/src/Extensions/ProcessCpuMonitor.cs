/*
 * Samples a running process's CPU use once a second and keeps current, average and
 * per-elapsed-time history values. OnProcessStarted clears the history, starts a repeating timer
 * and records baseline wall-clock and processor-time ticks. Each timer tick refreshes the process,
 * computes percentages against the previous sample and against the baseline, then records the
 * current value keyed by time since process start. OnProcessExit and Dispose stop the timer, and a
 * tick that cannot read processor time, or reads zero, also stops it through OnProcessExit. The
 * history is guarded by historySync and the timer by timerSync.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Emby.ProcessRun.CoreProcess;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.ProcessRun.Metrics;

namespace Emby.ProcessRun.Extensions
{
    public sealed class ProcessCpuMonitor : ProcessRunExtensionBase, IProcessStatistics
    {
        public const int CheckIntervalMs = 1000;

        /// <summary>
        /// Keyed by elapsed time since the process started, so CpuHistory comes out in ascending
        /// seconds.
        /// </summary>
        private readonly SortedDictionary<TimeSpan, double> cpuUsageDictionary = new SortedDictionary<TimeSpan, double>();
        private readonly object historySync = new object();
        private readonly object timerSync = new object();
        private System.Threading.Timer timer;
        /// <summary>
        /// The time fields hold Stopwatch timestamps in units of Stopwatch.Frequency, while the
        /// process fields hold TimeSpan ticks; GetPercentage converts between them.
        /// </summary>
        private long startTimeTicks;
        private long startProcessTicks;
        private long lastTimeTicks;
        private long lastProcessTicks;
        private ILogger logger;

        public ProcessCpuMonitor(ILogger logger)
        {
            this.logger = logger;
        }

        public double CurrentCpu { get; private set; }

        public double AverageCpu { get; private set; }

        public Tuple<double,double>[] CpuHistory
        {
            get {
                lock (historySync)
                {
                    if (cpuUsageDictionary.Count == 0)
                    {
                        // With no samples, callers get null rather than an empty array.
                        return null;
                    }
                    return cpuUsageDictionary.Select(t=>new Tuple<double,double>(t.Key.TotalSeconds, t.Value)).ToArray();
                }
            }
        }

        public ProcessStatistics GetStatistics()
        {
            return new ProcessStatistics { CurrentCpu = CurrentCpu, AverageCpu = AverageCpu };
        }

        public override void OnProcessStarted(ICoreProcess process)
        {
            base.OnProcessStarted(process);

            lock (historySync)
            {
                cpuUsageDictionary.Clear();
            }
            // The first tick fires only after CheckIntervalMs, so the baseline below is normally
            // set before any callback reads it.
            StartTimer();
            lastTimeTicks = Stopwatch.GetTimestamp();

            TimeSpan processorTime;
            if (TryGetTotalProcessorTime(process, out processorTime))
            {
                lastProcessTicks = processorTime.Ticks;
            }
            else
            {
                // With a zero baseline, the first sample counts all processor time used so far as
                // if it were spent in one interval.
                lastProcessTicks = 0;
            }

            startTimeTicks = lastTimeTicks;
            startProcessTicks = lastProcessTicks;
        }

        public override void OnProcessExit(int exitCode)
        {
            StopTimer();
            CurrentCpu = 0;
        }

        void TimerCallback(object state)
        {
            var proc = Process;
            if (proc == null)
            {
                return;
            }

            try
            {
                if (!ProcessRunner.IsRunning)
                {
                    return;
                }

                proc.Refresh();

                TimeSpan processorTime;
                // A zero reading is handled like an unreadable one, and the monitor stops as if
                // the process had exited.
                if (!TryGetTotalProcessorTime(proc, out processorTime) || processorTime.Ticks == 0)
                {
                    OnProcessExit(0);
                    return;
                }

                var time = Stopwatch.GetTimestamp();
                var cpu = processorTime.Ticks;

                // First calculate overall CPU percent
                CurrentCpu = GetPercentage(lastTimeTicks, time, lastProcessTicks, cpu);
                AverageCpu = GetPercentage(startTimeTicks, time, startProcessTicks, cpu);

                lastTimeTicks = time;
                lastProcessTicks = cpu;

                // Two ticks that produce the same elapsed value keep only the first sample,
                // because of the ContainsKey check below.
                var difference = DateTimeOffset.Now.Subtract(proc.StartTime);

                lock(historySync)
                {
                    if (!cpuUsageDictionary.ContainsKey(difference))
                    {
                        cpuUsageDictionary.Add(difference, CurrentCpu);
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                logger.ErrorException("Error in ProcessCpuMonitor.TimerCallback", ex);
            }
        }

        private bool TryGetTotalProcessorTime(ICoreProcess proc, out TimeSpan processorTime)
        {
            if (proc == null)
            {
                processorTime = default(TimeSpan);
                return false;
            }

            try
            {
                processorTime = proc.TotalProcessorTime;
                return true;
            }
            catch (NotSupportedException)
            {
                processorTime = default(TimeSpan);
                return false;
            }
            catch (InvalidOperationException)
            {
                processorTime = default(TimeSpan);
                return false;
            }
            catch (Exception)
            {
                processorTime = default(TimeSpan);
                return false;
            }
        }

        private void StartTimer()
        {
            lock (timerSync)
            {
                if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
                // The due time and the period are both CheckIntervalMs. Any earlier timer is
                // disposed first, so repeated starts never leave two timers running.
                timer = new System.Threading.Timer(TimerCallback, null, CheckIntervalMs, CheckIntervalMs);
            }
        }

        private void StopTimer()
        {
            lock (timerSync)
            {
                if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
            }
        }

        private double GetPercentage(long time1, long time2, long cpu1, long cpu2)
        {
            // For example, with a Frequency of 10,000,000, a gap of 10,000,000 timestamps gives
            // 10,000,000 ticks, which is one second. If 5,000,000 processor ticks were used, that
            // is 50%, and on 4 processors the result is 12.5%.
            var totalTime = (time2 - time1) * (double)TimeSpan.TicksPerSecond / Stopwatch.Frequency;

            // The math is in doubles, so a zero time gap yields infinity or NaN instead of
            // throwing.
            return ((cpu2 - cpu1) / totalTime * 100) / Environment.ProcessorCount;
        }

        protected override void Dispose()
        {
            // Only the timer is released here; the recorded values and history stay readable.
            StopTimer();
        }
    }
}
