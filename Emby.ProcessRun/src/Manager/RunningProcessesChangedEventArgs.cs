using System;
using Emby.ProcessRun.Runners;

namespace Emby.ProcessRun.Manager
{
    /// <summary>
    /// Provides information about the presence of processes
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class RunningProcessesChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Types of process changes
        /// </summary>
        public enum ProcessChangeType
        {
            /// <summary>
            /// Process was added
            /// </summary>
            Added,

            /// <summary>
            /// Process was removed
            /// </summary>
            Removed
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RunningProcessesChangedEventArgs"/> class.
        /// </summary>
        /// <param name="changeType">Type of the change.</param>
        /// <param name="processRunner">The process runner.</param>
        public RunningProcessesChangedEventArgs(ProcessChangeType changeType, ProcessRunnerCommon processRunner)
        {
            // Both properties are get-only, so they can be set only here; the args stay unchanged
            // after construction and every handler of one raised event sees the same change type
            // and runner.
            ChangeType = changeType;
            // The runner is stored as given, with no null check, so handlers cannot count on
            // ProcessRunner being non-null.
            ProcessRunner = processRunner;
        }

        /// <summary>
        /// Gets the type of the change.
        /// </summary>
        /// <value>
        /// The type of the change.
        /// </value>
        public ProcessChangeType ChangeType { get; }

        /// <summary>
        /// Gets the process runner.
        /// </summary>
        /// <value>
        /// The process runner.
        /// </value>
        public ProcessRunnerCommon ProcessRunner { get; }
    }
}
