using System;

namespace Emby.ProcessRun.Extensions
{
    /// <summary>
    /// An extension that slows a running process down.
    /// </summary>
    public interface IProcessThrottle
    {
        int? CurrentThrottle { get; }

        bool? IsThrottleSupported { get; }

        /// <summary>
        /// (seconds since the process started, throttle value) pairs.
        /// </summary>
        Tuple<double, int>[] ThrottleHistory { get; }
    }
}
