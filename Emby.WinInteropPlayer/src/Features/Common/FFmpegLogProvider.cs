/*
 * Forwards FFmpegInteropX log messages to the client's logger. Debug and Trace entries are
 * dropped, and the other FFmpeg levels are mapped to client severities.
 */
using Emby.Client.Model.Services.Logging;
using FFmpegInteropX;
using System;

namespace Emby.WinInteropPlayer.Features.Common;

internal class FFmpegLogProvider : ILogProvider
{
    #region Fields

    private readonly ILogger logger;

    #endregion Fields

    #region Constructors

    public FFmpegLogProvider(ILogger logger)
    {
        this.logger = logger;
    }

    #endregion Constructors

    #region Methods

    public void Log(LogLevel level, string message)
    {
        if (level == LogLevel.Debug ||
            level == LogLevel.Trace)
            return;

        // Trailing CR and LF characters are trimmed so a message does not end in a line break, and
        // a null message is passed on as null.
        logger.Log(GetSeverity(level), message?.TrimEnd(new char[] { '\r', '\n' }));
    }

    private static LogSeverity GetSeverity(LogLevel level)
    {
        switch (level)
        {
            // Panic and Fatal both become Fatal, and Verbose is logged as Info.
            case LogLevel.Panic:
            case LogLevel.Fatal:
                return LogSeverity.Fatal;

            case LogLevel.Error:
                return LogSeverity.Error;

            case LogLevel.Warning:
                return LogSeverity.Warning;

            case LogLevel.Info:
            case LogLevel.Verbose:
                return LogSeverity.Info;

            case LogLevel.Debug:
            case LogLevel.Trace:
                return LogSeverity.Debug;

            default:
                // Any level not listed above throws.
                throw new ArgumentOutOfRangeException(nameof(level), level, null);
        }
    }

    #endregion Methods
}
