using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Emby.ProcessRun.CoreProcess
{
    /// <summary>
    /// A started child process, as a runner and its extensions see it.
    /// </summary>
    public interface ICoreProcess : IDisposable
    {
        int Id { get; }

        DateTimeOffset StartTime { get; }

        /// <summary>
        /// May throw NotSupportedException or InvalidOperationException once the process is gone.
        /// </summary>
        TimeSpan TotalProcessorTime { get; }

        int ExitCode { get; }

        StreamWriter StandardInput { get; }

        StreamReader StandardOutput { get; }

        StreamReader StandardError { get; }

        void Refresh();

        /// <summary>
        /// Kills the process and the processes it started.
        /// </summary>
        void Kill();

        Task WaitForExitAsync(CancellationToken cancellationToken);
    }
}
