// Stand-in for FFmpegInteropX: the receiver of FFmpeg's log lines.
namespace FFmpegInteropX
{
    public interface ILogProvider
    {
        void Log(LogLevel level, string message);
    }
}
