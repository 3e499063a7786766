using System.ComponentModel;
using System.Globalization;
using Emby.ProcessRun.Common;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg;

/// <summary>
/// Represents a FFmpeg error exception.
/// </summary>
public class FfRunException : Exception
{
    /// <inheritdoc />
    public FfRunException(string message, ProcessResult? processResult)
        : base(BuildMessage(message, processResult))
    {
    }

    /// <inheritdoc />
    public FfRunException(string message, FfmpegRunner? runner)
        : base(BuildMessage(message, runner))
    {
    }

    /// <inheritdoc />
    public FfRunException(Exception innerException, FfmpegRunner? runner)
        : base(BuildMessage(innerException.Message, runner), innerException)
    {
    }

    /// <inheritdoc />
    public FfRunException(string message, Exception innerException, FfmpegRunner? runner)
        : base(BuildMessage(message, runner), innerException)
    {
    }

    /// <summary>
    /// Build the full exception message.
    /// </summary>
    /// <param name="message">The error message.</param>
    /// <param name="runner">The ffmpeg runner.</param>
    /// <returns>The full error message.</returns>
    [Localizable(false)]
    private static string BuildMessage(string? message, FfmpegRunner? runner)
    {
        // The layout is message, command line, a blank line, standard error, then standard output.
        // A null runner leaves those lines empty, and a null message becomes "FfRunException".
        return string.Format(CultureInfo.InvariantCulture, "{0}\n{1}\n\n{2}\n{3}", message ?? "FfRunException", runner?.CommandLine, runner?.StandardError, runner?.StandardOutput);
    }

    private static string BuildMessage(string message, ProcessResult? processResult)
    {
        // A ProcessResult carries no command line, so only the two output streams are appended.
        return BuildMessage(message, processResult?.StandardError, processResult?.StandardOutput);
    }

    /// <summary>
    /// Build the full exception message.
    /// </summary>
    /// <param name="message">The error message.</param>
    /// <param name="standardError">The process standard error.</param>
    /// <param name="standardOutput">The process standard output.</param>
    /// <returns>The full error message.</returns>
    [Localizable(false)]
    private static string BuildMessage(string? message, string? standardError, string? standardOutput)
    {
        // Trimming removes the empty lines left by null streams. For example, message "x" with
        // both streams null gives "x\n\n", which trims to "x".
        return string.Format(CultureInfo.InvariantCulture, "{0}\n{1}\n{2}", message ?? "FfRunException", standardError, standardOutput).Trim(' ', '\n', ' ');
    }
}
