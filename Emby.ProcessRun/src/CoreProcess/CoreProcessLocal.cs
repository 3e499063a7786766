/*
 * Adapts a local System.Diagnostics.Process to ICoreProcess by forwarding each member to it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Emby.ProcessRun.CoreProcess
{
    /// <summary>
    /// A process of this machine, with its standard streams redirected.
    /// </summary>
    public sealed class CoreProcessLocal : ICoreProcess
    {
        private readonly Process process;

        public CoreProcessLocal(Process process)
        {
            this.process = process;
        }

        public int Id => process.Id;

        /// <summary>
        /// Process.StartTime is a local DateTime, so the implicit conversion attaches the local
        /// offset.
        /// </summary>
        public DateTimeOffset StartTime => process.StartTime;

        public TimeSpan TotalProcessorTime => process.TotalProcessorTime;

        /// <summary>
        /// Process.ExitCode throws InvalidOperationException until the process has exited.
        /// </summary>
        public int ExitCode => process.ExitCode;

        public StreamWriter StandardInput => process.StandardInput;

        public StreamReader StandardOutput => process.StandardOutput;

        public StreamReader StandardError => process.StandardError;

        public void Refresh() => process.Refresh();

        /// <summary>
        /// Passing true kills the whole process tree, not only this process.
        /// </summary>
        public void Kill() => process.Kill(true);

        public Task WaitForExitAsync(CancellationToken cancellationToken) => process.WaitForExitAsync(cancellationToken);

        /// <summary>
        /// Releases the process handle only; it does not stop the process.
        /// </summary>
        public void Dispose() => process.Dispose();
    }
}
