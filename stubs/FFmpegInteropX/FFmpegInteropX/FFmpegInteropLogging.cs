// Stand-in for FFmpegInteropX: where FFmpeg's log lines go, and from which level.
namespace FFmpegInteropX
{
    public static class FFmpegInteropLogging
    {
        private static ILogProvider provider;

        private static LogLevel level = LogLevel.Info;

        public static void SetLogProvider(ILogProvider logProvider)
        {
            provider = logProvider;
        }

        public static void SetLogLevel(LogLevel logLevel)
        {
            level = logLevel;
        }
    }
}
