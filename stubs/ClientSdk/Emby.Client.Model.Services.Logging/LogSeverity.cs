// Stand-in for the client app: the severity of a log entry.
namespace Emby.Client.Model.Services.Logging
{
    public enum LogSeverity
    {
        Debug,
        Info,
        Warning,
        Error,
        Fatal
    }
}
