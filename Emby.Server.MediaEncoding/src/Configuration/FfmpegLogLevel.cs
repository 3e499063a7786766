namespace Emby.Server.MediaEncoding.Configuration
{
    /// <summary>
    /// The -loglevel of a transcoding; the lower-case name is ffmpeg's, None adds no level.
    /// </summary>
    public enum FfmpegLogLevel
    {
        None,

        Quiet,

        Panic,

        Fatal,

        Error,

        Warning,

        Info,

        Verbose,

        Debug,

        Trace,
    }
}
