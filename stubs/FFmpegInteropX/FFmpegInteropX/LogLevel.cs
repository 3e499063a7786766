// Stand-in for FFmpegInteropX: FFmpeg's log levels.
namespace FFmpegInteropX
{
    public enum LogLevel
    {
        Panic,
        Fatal,
        Error,
        Warning,
        Info,
        Verbose,
        Debug,
        Trace
    }
}
