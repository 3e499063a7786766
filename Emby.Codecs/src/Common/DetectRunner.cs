/*
 * Runs an ffdetect executable picked by detection type, waits for it within a time limit and
 * deserializes its JSON standard output into a DetectResult. Each run resets ProcessResult and
 * sets it only after the process has exited in time without throwing. A timeout, an exception
 * while starting or waiting, empty output, a missing or negative exit code, or a failed
 * deserialization each log an error and yield null. MockDetectionFromString skips the process and
 * deserializes a given string the same way.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Emby.Codecs.Common.DetectModel;
using Emby.ProcessRun.Common;
using Emby.Server.MediaEncoding.Unified.Ffmpeg;
using MediaBrowser.Common;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Serialization;

namespace Emby.Codecs.Common
{
    public class DetectRunner
    {
        private readonly IJsonSerializer jsonSerializer;
        private readonly ILogger logger;
        private readonly IApplicationHost applicationHost;

        public DetectRunner(ILogger logger, IApplicationHost applicationHost)
        {
            jsonSerializer = applicationHost.Resolve<IJsonSerializer>();
            this.logger = logger;
            this.applicationHost = applicationHost;
        }

        /// <summary>
        /// Raw output of the latest run; it stays set when the output later fails the checks or
        /// deserialization, so callers can read standard error.
        /// </summary>
        public ProcessResult? ProcessResult { get; private set; }

        public async Task<DetectResult?> RunDetectProcess(DetectionType detectionType, int timeoutMs, bool enableD3D11 = false, CancellationToken cancellationToken = default)
        {
            // Cleared first so a timeout or exception leaves null instead of an earlier run's
            // result.
            ProcessResult = null;

            // The lowercased enum name serves as both the argument and the executable suffix; a
            // value named Abc gives argument abc and executable ffdetect_abc.
            string ffdetectArgument = detectionType.ToString().ToLowerInvariant();
            string ffdetectFile = string.Format(CultureInfo.InvariantCulture, "ffdetect_{0}", ffdetectArgument);
            string? disableDirectX = enableD3D11 ? string.Empty : "-disable_dx11";
            // Off Windows the flag becomes null, which string.Format writes as nothing; on Windows
            // it is -disable_dx11 unless enableD3D11 is true.
            if (applicationHost.Resolve<MediaBrowser.Model.System.IEnvironmentInfo>().OperatingSystem != MediaBrowser.Model.System.OperatingSystem.Windows)
            {
                disableDirectX = null;
            }

            // The detection argument goes before -print_format json and the DirectX flag, if any,
            // goes last.
            string arguments = string.Format(CultureInfo.InvariantCulture, "-hide_banner -show_program_version -loglevel 48 -show_error -show_log 40 {0} -print_format json {1}", ffdetectArgument,disableDirectX);
            using FfRunnerBase runner = new FfRunnerBase(
                ffdetectFile,
                null,
                logger,
                applicationHost,
                Server.MediaEncoding.Unified.Ffmpeg.FfRunType.Ffdetect,
                false);

            try
            {
                runner.Start(arguments);
                // False means the process was still running when timeoutMs ran out.
                if (!await runner.WaitForExitAsync(timeoutMs, cancellationToken).ConfigureAwait(false))
                {
                    // Ensures we wait for process to kill before inspecting output.
                    await runner.WaitAndKillAsync(500).ConfigureAwait(false);
                    logger.Error("Timeout while running ffdetect for {0} - args: {1}", ffdetectArgument, arguments);
                    runner.LogOutput(LogSeverity.Error);
                    return null;
                }
            }
            catch (Exception fe)
            {
                logger.ErrorException("Error running ffdetect for {0} - args: {1}", fe, ffdetectArgument, arguments);
                runner.LogOutput(LogSeverity.Error);
                return null;
            }

            // Delay incase we have more Std or error output.
            await Task.Delay(50, cancellationToken).ConfigureAwait(false);

            ProcessResult = runner.Result;
            // Rejects a missing result, blank output, or an exit code that is null or negative;
            // the negated comparison is true when ExitCode is null, and an exit code of -1 fails
            // while 0 passes.
            if (string.IsNullOrWhiteSpace(ProcessResult?.StandardOutput) || !(ProcessResult?.ExitCode >= 0))
            {
                logger.Error(string.Format(CultureInfo.InvariantCulture, "Error running ffdetect for {0} - {1}", ffdetectArgument, ProcessResult?.StandardError));
                runner.LogOutput(LogSeverity.Error);
                return null;
            }

            DetectResult? result = null;
            try
            {
                // Value is safe to read here because the check above returned when the result was
                // null.
                result = jsonSerializer.DeserializeFromSpan<DetectResult>(ProcessResult.Value.StandardOutput.AsSpan());
                if (result is null)
                {
                    // Sends a null deserialization result down the same logging path as a parse
                    // failure.
                    throw new Exception("JsonResult is null");
                }
            }
            catch (Exception ex)
            {
                logger.ErrorException("Error deserialising ffdetect result for {0} - args: {1}", ex, ffdetectArgument, arguments);
            }
            // Null when deserialization failed, even though ProcessResult still holds the raw
            // output.
            return result;
        }

        /// <summary>
        /// Test path: deserializes the given text as if it were ffdetect output and returns a
        /// completed task, null on failure.
        /// </summary>
        internal Task<DetectResult?> MockDetectionFromString(ReadOnlySpan<char> detectionResult, CancellationToken cancellationToken = default)
        {
            DetectResult? result = null;
            try
            {
                result = jsonSerializer.DeserializeFromSpan<DetectResult>(detectionResult);
                if (result is null)
                {
                    throw new Exception("JsonResult is null");
                }
            }
            catch (Exception ex)
            {
                logger.ErrorException("Error deserialising ffdetect result from string", ex);
            }
            return Task.FromResult(result);          
        }
    }
}
