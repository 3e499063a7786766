/*
 * Determines what the ffmpeg binary supports by running it with -version, -decoders, -encoders,
 * -hwaccels, -protocols and -filters. Each output goes to the matching parser, and all of them
 * fill one FfmpegCapabilities. Outputs are cached as text files, one per option and application
 * version. A fresh -version run is first compared with the cached one; any difference or doubt
 * bypasses every cache read, so each listing is regenerated and rewritten. Each ffmpeg run has a
 * timeout, and failures are logged instead of thrown.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Emby.Media.Model.DiagnosticsModel;
using Emby.ProcessRun.Common;
using Emby.ProcessRun.Extensions;
using MediaBrowser.Common;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg.Capabilities;

/// <summary>
/// Ffmpeg validator to determine version, codecs and filters.
/// </summary>
internal sealed class FfmpegValidator
{
    private readonly ILogger logger;
    private readonly IFileSystem fileSystem;
    private readonly IApplicationPaths appPaths;
    private readonly IApplicationHost appHost;

    public FfmpegValidator(ILogger logger, IFileSystem fileSystem, IApplicationPaths appPaths, IApplicationHost appHost)
    {
        this.logger = logger;
        this.fileSystem = fileSystem;
        this.appPaths = appPaths;
        this.appHost = appHost;
    }

    /// <summary>
    /// Runs the validator.
    /// </summary>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>Task{FfmpegCapabilities}.</returns>
    public async Task<FfmpegCapabilities> Validate(CancellationToken cancellationToken)
    {
        var caps = new FfmpegCapabilities();

        // An exception in any step is logged and stops the remaining steps, and the partly filled
        // result is still returned.
        try
        {
            // Computed once so that all six listings agree on whether cached text may be reused.
            var hasChanged = await this.HasFfmpegChanged(cancellationToken).ConfigureAwait(false);

            await this.GetCapabilities("version", new CapabilityParserVersion(), caps, hasChanged, cancellationToken).ConfigureAwait(false);
            await this.GetCapabilities("decoders", new CapabilityParserDecoders(), caps, hasChanged, cancellationToken).ConfigureAwait(false);
            await this.GetCapabilities("encoders", new CapabilityParserEncoders(), caps, hasChanged, cancellationToken).ConfigureAwait(false);
            await this.GetCapabilities("hwaccels", new CapabilityParserHwAccels(), caps, hasChanged, cancellationToken).ConfigureAwait(false);
            await this.GetCapabilities("protocols", new CapabilityParserProtocols(), caps, hasChanged, cancellationToken).ConfigureAwait(false);
            await this.GetCapabilities("filters", new CapabilityParserFilters(), caps, hasChanged, cancellationToken).ConfigureAwait(false);

            this.logger.Info("FfmpegValidator.Validate complete");
        }
        catch (Exception ex)
        {
            this.logger.ErrorException("FfmpegValidator error: ", ex);
        }

        return caps;
    }

    /// <summary>
    /// Returns true, so the caches are rebuilt, when the cached version text is missing, empty or
    /// unreadable, or when ffmpeg can't run or prints nothing. Otherwise it compares the full text
    /// of both runs.
    /// </summary>
    private async Task<bool> HasFfmpegChanged(CancellationToken cancellationToken)
    {
        var cachepath = this.GetCachePath("version");
        var parser = new CapabilityParserVersion();

        var cachedCaps = new FfmpegCapabilities();
        var freshCaps = new FfmpegCapabilities();

        if (!this.fileSystem.FileExists(cachepath))
        {
            return true;
        }

        string? output;
        try
        {
            output = await this.fileSystem.ReadAllTextAsync(cachepath, Encoding.UTF8, cancellationToken).ConfigureAwait(false);

            if (string.IsNullOrEmpty(output))
            {
                return true;
            }

            parser.ParseCapabilities(cachedCaps, output);
        }
        catch
        {
            return true;
        }

        try
        {
            // -hide_banner : removes build configuration
            const string Args = "-hide_banner -version";
            output = this.GetProcessOutput(Args, true)?.StandardOutput;

            if (string.IsNullOrEmpty(output))
            {
                return true;
            }

            parser.ParseCapabilities(freshCaps, output);
        }
        catch (Exception)
        {
            return true;
        }

        // FullVersionInfo holds the entire output, so any change in that text counts as a change,
        // not just a new version number.
        return freshCaps.FullVersionInfo != cachedCaps.FullVersionInfo;
    }

    /// <summary>
    /// Uses cached text unless skipCache is set. A missing or unreadable cache file is ignored and
    /// treated like no cache, which runs ffmpeg with -hide_banner and the option.
    /// </summary>
    private async Task GetCapabilities(string option, CapabilityParserBase parser, FfmpegCapabilities caps, bool skipCache, CancellationToken cancellationToken)
    {
        var cachepath = this.GetCachePath(option);
        string? output = null;
        try
        {
            if (!skipCache)
            {
                output = await this.fileSystem.ReadAllTextAsync(cachepath, Encoding.UTF8, cancellationToken).ConfigureAwait(false);
            }
        }
        catch
        {
        }

        if (string.IsNullOrEmpty(output))
        {
            // -hide_banner : removes build configuration
            const string FormatString = "-hide_banner -{0}";
            output = this.GetProcessOutput(string.Format(CultureInfo.InvariantCulture, FormatString, option), true)?.StandardOutput;

            try
            {
                // Only non-blank output is cached. Blank output deletes any old file so that an
                // outdated listing isn't read next time.
                if (!string.IsNullOrWhiteSpace(output))
                {
                    this.fileSystem.CreateDirectory(this.fileSystem.GetDirectoryName(cachepath)!);
                    await this.fileSystem.WriteAllTextAsync(cachepath, output, Encoding.UTF8, cancellationToken).ConfigureAwait(false);
                }
                else
                {
                    this.TryDeleteFile(cachepath);
                }
            }
            catch (Exception ex)
            {
                // A failed write deletes the file so a partial cache isn't reused; the parse below
                // still uses the fresh output.
                this.TryDeleteFile(cachepath);
                this.logger.ErrorException("Error updating ffmpeg validator cache", ex);
            }
        }

        if (!string.IsNullOrEmpty(output))
        {
            parser.ParseCapabilities(caps, output);
        }
    }

    /// <summary>
    /// Errors are ignored, since this only clears a cache file that may not exist.
    /// </summary>
    private void TryDeleteFile(string path)
    {
        try
        {
            this.fileSystem.DeleteFile(path);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Builds CachePath/ffmpeg/&lt;option&gt;_&lt;application version&gt;.txt, so a new application
    /// version starts without cached listings. A null version leaves the part after the underscore
    /// empty.
    /// </summary>
    private string GetCachePath(string option)
    {
        return Path.Combine(this.appPaths.CachePath, "ffmpeg", option + "_" + this.appHost.ApplicationVersion?.ToString() + ".txt");
    }

    /// <summary>
    /// Returns null on a timeout or when starting or waiting throws. A missing or failing exit code
    /// only logs the output, and the result is still returned.
    /// </summary>
    private ProcessResult? GetProcessOutput(string arguments, bool logOutput = true)
    {
        var defaultLogger = logOutput ? this.logger : new NullLogger();
        using var runner = new FfRunnerBase(FormattableString.Invariant($"ffmpeg {arguments}"), null, defaultLogger, this.appHost, FfRunType.Ffmpeg, false);

        // In milliseconds, so each ffmpeg run gets 30 seconds before WaitAndKill ends it.
        const int WaitTimeout = 30000;

        try
        {
            runner.Start(arguments);
            if (!runner.WaitAndKill(WaitTimeout))
            {
                this.logger.Error("Timeout while running ffmpeg {0}", arguments);
                runner.LogOutput(LogSeverity.Error);
                return null;
            }
        }
        catch (Exception ex)
        {
            this.logger.ErrorException("Error running ffmpeg {0}", ex, arguments);
            runner.LogOutput(LogSeverity.Error);
            return null;
        }

        var exitCode = runner.Result.ExitCode;
        if (exitCode is null || runner.TreatExitCodeAsFailure(exitCode.Value))
        {
            runner.LogOutput(LogSeverity.Error);
        }

        return runner.Result;
    }
}
