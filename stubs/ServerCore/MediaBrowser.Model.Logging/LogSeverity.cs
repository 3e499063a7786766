// Stand-in for the server core: the severity of a log entry.
namespace MediaBrowser.Model.Logging
{
    public enum LogSeverity
    {
        Info,
        Debug,
        Warn,
        Error,
        Fatal
    }
}
