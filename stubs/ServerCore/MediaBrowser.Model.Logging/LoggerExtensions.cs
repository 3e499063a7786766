// Stand-in for the server core: logs a block of text under a title.
using System.Text;

namespace MediaBrowser.Model.Logging
{
    public static class LoggerExtensions
    {
        public static void LogMultiline(this ILogger logger, string message, LogSeverity severity, StringBuilder additionalContent)
        {
            var text = message + "\n" + additionalContent;
            switch (severity)
            {
                case LogSeverity.Debug:
                    logger.Debug("{0}", text);
                    break;
                case LogSeverity.Warn:
                    logger.Warn("{0}", text);
                    break;
                case LogSeverity.Error:
                // This stub logs Fatal at Error level, while the server core logs a multiline
                // entry at the severity it is given.
                case LogSeverity.Fatal:
                    logger.Error("{0}", text);
                    break;
                default:
                    logger.Info("{0}", text);
                    break;
            }
        }
    }
}
