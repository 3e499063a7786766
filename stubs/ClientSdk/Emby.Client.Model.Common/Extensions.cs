// Stand-in for the client app: its small extension methods (tasks, strings, numbers).
using System;
using System.Globalization;
using System.Threading.Tasks;
using Emby.Client.Model.Services.Logging;

namespace Emby.Client.Model.Common
{
    /// <summary>
    /// FireAndForget logs only faulted tasks; AsString formats numbers in the invariant culture.
    /// </summary>
    public static class Extensions
    {
        public static void FireAndForget(this Task task, ILogger logger)
        {
            task.ContinueWith(t => logger.Log(LogSeverity.Error, t.Exception.ToString()), TaskContinuationOptions.OnlyOnFaulted);
        }

        public static bool IsNotEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        public static TimeSpan seconds(this int value)
        {
            return TimeSpan.FromSeconds(value);
        }

        public static string AsString(this int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
