using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Emby.ProcessRun.Runners;

namespace Emby.ProcessRun.Manager
{
    /// <summary>
    /// Provides a way to know what processes are running
    /// </summary>
    public interface IProcessManager
    {
        /// <summary>
        /// Occurs when the running processes changes
        /// </summary>
        event EventHandler<RunningProcessesChangedEventArgs> RunningProcessesChanged;

        /// <summary>
        /// Registers the process.
        /// </summary>
        /// <param name="processRunner">The process runner.</param>
        /// <param name="autoUnregister">if set to <c>true</c> [automatic unregister].</param>
        /// <returns></returns>
        bool RegisterProcess(ProcessRunnerCommon processRunner, bool autoUnregister = false);

        /// <summary>
        /// Unregisters the process.
        /// </summary>
        /// <param name="processRunner">The process runner.</param>
        /// <returns></returns>
        bool UnregisterProcess(ProcessRunnerCommon processRunner);

        /// <summary>
        /// Stops all processes.
        /// </summary>
        /// <returns></returns>
        Task StopAllProcesses();

        /// <summary>
        /// Gets the running processes.
        /// </summary>
        /// <returns></returns>
        IReadOnlyCollection<ProcessRunnerCommon> GetRunningProcesses();
    }
}
