/*
 * Holds a list of runners under a lock and raises RunningProcessesChanged outside the lock on each
 * real add or remove. RegisterProcess ignores a runner already listed, and with autoUnregister it
 * subscribes to the runner's exit event so OnProcessExited removes it. UnregisterProcess detaches
 * that handler first, even when the runner was not listed. GetRunningProcesses returns a snapshot
 * array, which StopAllProcesses uses to kill every runner without waiting first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Emby.ProcessRun.Runners;

namespace Emby.ProcessRun.Manager
{
    /// <summary>
    /// Keeps the runners whose processes run. A runner started with this manager among the
    /// services registers itself and is removed when its process exits.
    /// </summary>
    public sealed class ProcessManager : IProcessManager
    {
        private readonly object sync = new object();
        private readonly List<ProcessRunnerCommon> runners = new List<ProcessRunnerCommon>();

        public event EventHandler<RunningProcessesChangedEventArgs> RunningProcessesChanged;

        public bool RegisterProcess(ProcessRunnerCommon processRunner, bool autoUnregister = false)
        {
            lock (sync)
            {
                if (runners.Contains(processRunner))
                {
                    return false;
                }

                runners.Add(processRunner);
            }

            if (autoUnregister)
            {
                processRunner.ProcessExited += OnProcessExited;
            }

            // Raised outside the lock, so handlers do not run while other threads wait on the
            // list.
            RunningProcessesChanged?.Invoke(this, new RunningProcessesChangedEventArgs(RunningProcessesChangedEventArgs.ProcessChangeType.Added, processRunner));
            return true;
        }

        public bool UnregisterProcess(ProcessRunnerCommon processRunner)
        {
            // Removing a handler that was never added has no effect, so this line also works for
            // runners registered without autoUnregister.
            processRunner.ProcessExited -= OnProcessExited;

            lock (sync)
            {
                if (!runners.Remove(processRunner))
                {
                    return false;
                }
            }

            RunningProcessesChanged?.Invoke(this, new RunningProcessesChangedEventArgs(RunningProcessesChangedEventArgs.ProcessChangeType.Removed, processRunner));
            return true;
        }

        /// <summary>
        /// Kills every registered process and waits for their exits.
        /// </summary>
        public Task StopAllProcesses()
        {
            // WaitAndKillAsync(0) waits zero milliseconds, kills the process tree, and then waits
            // up to its kill timeout for each exit to be handled.
            return Task.WhenAll(GetRunningProcesses().Select(runner => runner.WaitAndKillAsync(0)));
        }

        public IReadOnlyCollection<ProcessRunnerCommon> GetRunningProcesses()
        {
            lock (sync)
            {
                return runners.ToArray();
            }
        }

        private void OnProcessExited(object sender, EventArgs e)
        {
            UnregisterProcess((ProcessRunnerCommon)sender);
        }
    }
}
