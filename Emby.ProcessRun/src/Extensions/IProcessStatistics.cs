using System;
using MediaBrowser.Model.ProcessRun.Metrics;

namespace Emby.ProcessRun.Extensions
{
    /// <summary>
    /// CPU usage of a running process, in percent of the whole machine.
    /// </summary>
    public interface IProcessStatistics
    {
        double CurrentCpu { get; }

        double AverageCpu { get; }

        /// <summary>
        /// (seconds since the process started, CPU percent) pairs, or null when there are none.
        /// </summary>
        Tuple<double, double>[] CpuHistory { get; }

        ProcessStatistics GetStatistics();
    }
}
