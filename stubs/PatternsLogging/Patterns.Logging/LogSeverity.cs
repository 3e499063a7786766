// Stand-in for the outside Patterns.Logging library: the severity of a log entry.
namespace Patterns.Logging
{
    public enum LogSeverity
    {
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }
}
