/*
 * Runs ffmpeg to convert subtitles and can copy each line of standard output into a StreamWriter
 * supplied by the caller. When the edge option is set, each non-empty line first passes through
 * ApplyMsEdgeHackVttHack, which pads single-digit leading timestamp parts to two digits. Output
 * still goes through the base, so the recorded and sanitised text stays available. OnInitialize
 * attaches a command handler, which End uses to send 'q' before falling back to a kill.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Emby.ProcessRun.Common;
using Emby.ProcessRun.Runners;
using Emby.Server.MediaEncoding.Unified.Ffmpeg.ProcessRunExtensions;
using MediaBrowser.Common;
using MediaBrowser.Model.Logging;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg
{
    public class SubtitleConvertRunner : FfRunnerBase
    {
        /// <summary>
        /// Enables the timestamp padding for lines copied to outputStream.
        /// </summary>
        private readonly bool addVttMsEdgeHack;
       
        /// <summary>
        /// Null means output is only recorded, not copied.
        /// </summary>
        private StreamWriter outputStream;

        /// <summary>
        /// Convenience constructor: no output stream and no timestamp padding.
        /// </summary>
        public SubtitleConvertRunner(string name,
            string logFilePath,
            ILogger logger,
            IApplicationHost applicationHost)
            : this(name, logFilePath, logger, applicationHost, null, false)
        {
        }
        
        public SubtitleConvertRunner(string name,
            string logFilePath,
            ILogger logger,
            IApplicationHost applicationHost,
            StreamWriter stream,
            bool addVttMsEdgeHack)
                : base(
                      name,
                      logFilePath,
                      logger,
                      applicationHost,
                      FfRunType.Ffmpeg,
                      false)
        {
            outputStream = stream;
            this.addVttMsEdgeHack = addVttMsEdgeHack;
        }

        protected FfmpegCommandHandler CommandHandler { get; private set; }

        /// <summary>
        /// Subclasses can override this to name something other than the runner in stop and kill
        /// log messages.
        /// </summary>
        protected virtual string UniqueIdentifierForLog => Name;

        #region Overrides

        protected override bool OnBeforeStartProcess(StartParams processStartInfo)
        {
            // UTF-8 decoding is forced only when output is copied to a stream.
            if (outputStream is not null) processStartInfo.StandardOutputEncoding = Encoding.UTF8;
            return base.OnBeforeStartProcess(processStartInfo);
        }

        protected override void OnOutputDataReceived(ReadOnlySpan<char> data)
        {
            // The base is called first, so every line is still recorded whether or not a stream is
            // set.
            base.OnOutputDataReceived(data);

            if (outputStream is not null)
            {
                if (addVttMsEdgeHack)
                {
                    // Empty lines are written as they are, without the string copy the padding
                    // needs.
                    if (data.IsEmpty)
                    {
                        outputStream.WriteLine(data);
                    }
                    else
                    {
                        var text = ApplyMsEdgeHackVttHack(data);
                        outputStream.WriteLine(text);
                    }
                }
                else
                {
                    outputStream.WriteLine(data);
                }
            }
        }

        /// <summary>
        /// For each digit 0 to 9, replaces a line start or " --&gt; " followed by that digit and
        /// ':' with a zero-padded form. For example, " --&gt; 1:02:03.000" becomes " --&gt;
        /// 01:02:03.000", while " --&gt; 12:" and " --&gt; 01:" are left alone. Each call allocates
        /// a new string.
        /// </summary>
        public static ReadOnlySpan<char> ApplyMsEdgeHackVttHack(ReadOnlySpan<char> text)
        {
            var result = text.ToString();
            for (int i = 0; i <= 9; ++i)
            {
                var value = i.ToString(CultureInfo.InvariantCulture);
                result = result.Replace("\n" + value + ":", "\n0" + value + ":", StringComparison.OrdinalIgnoreCase)
                    .Replace(" --> " + value + ":", " --> 0" + value + ":", StringComparison.OrdinalIgnoreCase);
            }

            return result.AsSpan();
        }

        #endregion 

        #region Stop methods

        /// <summary>
        /// Does nothing when the process has stopped. Otherwise it sends 'q' and waits up to 5000
        /// ms, killing after 500 ms when sending fails or throws, or when the wait times out.
        /// </summary>
        public async Task End(int msWaitBeforeKill)
        {
            if (IsRunning is false)
            {
                return;
            }

            bool shouldKill;
            try
            {
                Logger.Info("ProcessRun '{0}': Stopping ffmpeg process with q command for {1}", Name, UniqueIdentifierForLog);
                shouldKill = !await CommandHandler.SendQuitCommand().ConfigureAwait(false);
            }
            catch
            {
                shouldKill = true;
            }

            if (shouldKill)
            {
                Logger.Info("Killing ffmpeg process for {0}", UniqueIdentifierForLog);
                WaitAndKill(500);
            }
            else
            {
                var sw = Stopwatch.StartNew();
                if ((await WaitForExitAsync(5000).ConfigureAwait(false)) is false)
                {
                    Logger.Info("ProcessRun '{0}': WaitForExitAsync failed. Killing ffmpeg process.", Name);
                    WaitAndKill(500);
                }
                else
                {
                    Logger.Debug("ProcessRun '{0}': WaitForExitAsync took {1}ms", Name, sw.Elapsed.Milliseconds);
                }

                
            }
        }

        #endregion

    /// <summary>
    /// Creates the command handler that End uses, registering it before calling Init as the base
    /// constructor does.
    /// </summary>
    protected override void OnInitialize()
    {
        base.OnInitialize();

        CommandHandler = new FfmpegCommandHandler(this.Logger);
        AddExtension(CommandHandler);
        CommandHandler.Init(this);
    }
    }
}
