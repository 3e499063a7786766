/*
 * Drives ffmpeg's interactive keyboard commands on a running process and waits for expected text
 * in its output. CheckSupportedCommands and SendThrottleCommand reserve the handler through
 * TryCreateTaskCompletionSource and release it in finally, so only one of them runs at a time; a
 * second caller gets null or false at once. Each response reader is created before the key is
 * sent, so it is already listening when the reply arrives. SendQuitCommand sends 'q' without
 * taking the reservation and without waiting for any reply.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Emby.ProcessRun.Common;
using MediaBrowser.Model.Logging;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg.ProcessRunExtensions
{
    public sealed class FfmpegCommandHandler : InteractiveCommandHandler
    {
        #region Members

        /// <summary>
        /// Text that ends the wait for the help listing shown after '?'.
        /// </summary>
        private const string CheckCommandsPrompt =  "quit";

        /// <summary>
        /// Text ffmpeg shows after 't' when it is ready for a throttle value.
        /// </summary>
        private const string ThrottlePrompt = "Enter throttle value";

        // e.g. "Setting throttle value to 0.0764000"
        private const string ThrottleSetPrompt = "Setting throttle value to";

        /// <summary>
        /// Confirmation expected when a throttle of zero is sent.
        /// </summary>
        private const string ThrottleDisabledPrompt = "Disable throttling";

        /// <summary>
        /// Each wait for a prompt or confirmation gives up after this many milliseconds.
        /// </summary>
        private const int ThrottleCommandTimeout = 3000;
        private const int CheckCommandsTimeout = 3000;

        #endregion

        #region Constructors

        public FfmpegCommandHandler(ILogger logger)
            : base(logger)
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Returns null when the process is not running, another command holds the reservation, '?'
        /// cannot be sent or the help text does not arrive in time. Otherwise it returns the
        /// commands recognised from the first character of each line, which can be an empty list.
        /// Exceptions are logged and rethrown.
        /// </summary>
        public async Task<IList<FfmpegCommand>> CheckSupportedCommands(CancellationToken token)
        {
            if (ProcessRunner is null || ProcessRunner.IsRunning is false)
            {
                return null;
            }

            if (TryCreateTaskCompletionSource() is null)
            {
                Logger.Info("{0}:{1} Another command is currently executing.", nameof(FfmpegCommandHandler), nameof(CheckSupportedCommands));
                return null;
            }

            try
            {
                // The recording reader collects the error output received while waiting; it is
                // disposed when the try block ends.
                using var promptReader = new RecordingResponseReader(this, null, CheckCommandsPrompt);
                if ((await WriteStringAsync("?").ConfigureAwait(false)) is false)
                {
                    Logger.Info("{0}:{1} Unable to send '?' string.", nameof(FfmpegCommandHandler), nameof(CheckSupportedCommands));
                    return null;
                }

                if ((await promptReader.WaitForResponse(CheckCommandsTimeout, token).ConfigureAwait(false)) is false)
                {
                    Logger.Info("{0}:{1} Timeout waiting for help message.", nameof(FfmpegCommandHandler), nameof(CheckSupportedCommands));
                    return null;
                }

                List<FfmpegCommand> commands = new();

                string errorData = promptReader.ErrorOutput;
                if (string.IsNullOrWhiteSpace(errorData) is false)
                {
                    // Splitting on every line-ending form and dropping empty entries lets output
                    // from any platform be parsed. For example, a line "t   set throttle" yields
                    // SetThrottle, and lines whose first character is not mapped are skipped.
                    string[] lines = errorData.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var line in lines)
                    {
                        var trimmedLine = line.Trim();

                        if (trimmedLine.Length > 0)
                        {
                            var command = GetCommandFromChar(trimmedLine[0]);
                            if (command != FfmpegCommand.None)
                            {
                                commands.Add(command);
                            }
                        }
                    }
                }

                return commands;
            }
            catch (Exception e)
            {
                Logger.ErrorException("{0}:{1} Timeout waiting for command information.", e, nameof(FfmpegCommandHandler), nameof(CheckSupportedCommands));
                throw;
            }
            finally
            {
                // Runs on every path, including the early null returns, so a failed check never
                // leaves the handler reserved.
                TryCompleteTaskCompletionSource();
            }
        }

        /// <summary>
        /// Sends 't', waits for the value prompt, types the number, pauses 50 ms, sends Enter and
        /// waits for the confirmation. Returns true only when the confirmation arrives. Between
        /// steps, CheckAbort ends the call with false when the process has stopped or the token is
        /// cancelled.
        /// </summary>
        public async Task<bool> SendThrottleCommand(int throttleMs, CancellationToken token)
        {
            if (CheckAbort(token))
            {
                return false;
            }

            if (TryCreateTaskCompletionSource() is null)
            {
                Logger.Info("{0}:{1} Another command is currently executing.", nameof(FfmpegCommandHandler), nameof(SendThrottleCommand));
                return false;
            }

            try
            {
                // The prompt reader is disposed before the result reader is created, so only one
                // reader is active at a time.
                using (var promptReader = new ResponseReader(this, null, ThrottlePrompt))
                {
                    if (CheckAbort(token))
                    {
                        return false;
                    }

                    if ((await WriteStringAsync("t").ConfigureAwait(false)) is false)
                    {
                        Logger.Error("{0}:{1} Unable to send 't' string.", nameof(FfmpegCommandHandler), nameof(SendThrottleCommand));
                        return false;
                    }


                    if (CheckAbort(token))
                    {
                        return false;
                    }

                    if ((await promptReader.WaitForResponse(ThrottleCommandTimeout, token).ConfigureAwait(false)) is false)
                    {
                        Logger.Error("{0}:{1} Timeout waiting for throttle prompt.", nameof(FfmpegCommandHandler), nameof(SendThrottleCommand));
                        return false;
                    }
                }

                // Zero expects the disable message; any other value, such as 250, expects the
                // "Setting throttle value to" message.
                var expectedPrompt = throttleMs == 0 ? ThrottleDisabledPrompt : ThrottleSetPrompt;

                using var resultReader = new ResponseReader(this, null, expectedPrompt);

                if (CheckAbort(token))
                {
                    return false;
                }

                // Formats as plain invariant digits, for example 250 as "250" and -5 as "-5".
                string throttleString = throttleMs.ToString("D", CultureInfo.InvariantCulture);

                if ((await WriteStringAsync(throttleString).ConfigureAwait(false)) is false)
                {
                    Logger.Error("{0}:{1} Unable to send throttle string '{2}'.", nameof(FfmpegCommandHandler), nameof(SendThrottleCommand), throttleString);
                    return false;
                }


                if (CheckAbort(token))
                {
                    return false;
                }
                // A cancellation during this delay throws. The catch below takes that exception
                // and the call then runs the recovery block after finally.
                await Task.Delay(50, token).ConfigureAwait(false);

                if ((await WriteStringAsync("\n").ConfigureAwait(false)) is false)
                {
                    Logger.Error("{0}:{1} Unable to send throttle enter key.", nameof(FfmpegCommandHandler), nameof(SendThrottleCommand));
                    return false;
                }

                if (CheckAbort(token))
                {
                    return false;
                }

                if ((await resultReader.WaitForResponse(ThrottleCommandTimeout, token).ConfigureAwait(false)) is false)
                {
                    Logger.Error("{0}:{1} Timeout waiting for throttle confirmation.", nameof(FfmpegCommandHandler), nameof(SendThrottleCommand));
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so control reaches the recovery block
                // below.
                Logger.ErrorException("{0}:{1} Timeout waiting for throttle confirmation.", e, nameof(FfmpegCommandHandler), nameof(SendThrottleCommand));
            }
            finally
            {
                TryCompleteTaskCompletionSource();
            }

            // Reached only after an exception, because every return inside the try leaves the
            // method directly. A cancelled token or a stopped process skips the recovery.
            if (CheckAbort(token))
            {
                return false;
            }

            // Sends Enter and a carriage return to finish any partly typed throttle value; errors
            // here are ignored and the result stays false.
            try
            {
                await WriteStringAsync("\n").ConfigureAwait(false);
                await Task.Delay(10, token).ConfigureAwait(false);
                await WriteStringAsync("\r").ConfigureAwait(false);
            }
            catch 
                { }
            return false;
        }

        /// <summary>
        /// True only means the 'q' key was written; the caller must still wait for the process to
        /// exit.
        /// </summary>
        public async Task<bool> SendQuitCommand()
        {
            if (ProcessRunner is null || ProcessRunner.IsRunning is false)
            {
                return false;
            }

            if ((await WriteStringAsync("q").ConfigureAwait(false)) is false)
            {
                Logger.Info("{0}:{1} Unable to send 'q' string.", nameof(FfmpegCommandHandler), nameof(SendQuitCommand));
                return false;
            }

            return true;
        }

        /// <summary>
        /// True when there is no runner, the runner has stopped or cancellation was requested.
        /// </summary>
        private bool CheckAbort(CancellationToken token)
        {
            if (ProcessRunner is null || ProcessRunner.IsRunning is false ||
                token.IsCancellationRequested)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Supporting methods

        /// <summary>
        /// Matching is case-sensitive, so 'c' and 'C' map to different filter commands; any other
        /// character gives None.
        /// </summary>
        private static FfmpegCommand GetCommandFromChar(char firstChar)
        {
            return firstChar switch
            {
                '+' => FfmpegCommand.IncreaseVerbosity,
                '-' => FfmpegCommand.DecreaseVerbosity,
                'c' => FfmpegCommand.SendCmdToFirstFilter,
                'C' => FfmpegCommand.SendCmdToAllFilter,
                'D' => FfmpegCommand.CycleDebugModes,
                'h' => FfmpegCommand.DumpPackets,
                'q' => FfmpegCommand.Quit,
                't' => FfmpegCommand.SetThrottle,
                _ => FfmpegCommand.None
            };
        }

        #endregion
    }
}
