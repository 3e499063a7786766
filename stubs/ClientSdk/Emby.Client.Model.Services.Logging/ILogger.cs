// Stand-in for the client app: its logger.
namespace Emby.Client.Model.Services.Logging
{
    public interface ILogger
    {
        void Log(LogSeverity severity, string message);
    }
}
