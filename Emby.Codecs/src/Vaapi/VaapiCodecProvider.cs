using Emby.Codecs.Common;
using Emby.Codecs.Vaapi.Detection;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.DiagnosticsModel;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs;
using MediaBrowser.Common;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IHasDetectionOutput = Emby.Server.MediaEncoding.Codecs.Common.Interfaces.IHasDetectionOutput;
using OperatingSystem = MediaBrowser.Model.System.OperatingSystem;

namespace Emby.Codecs.Vaapi
{
    /// <summary>
    /// Provides a way to determine what the decoders/encoders support by the server using VAAPI.
    /// </summary>
    /// <seealso cref="ICodecProvider" />
    public class VaapiCodecProvider : ICodecProvider, IHasDetectionOutput
    {
        /// <summary>
        /// Stays null until GetCodecList runs the detection tool, and each later run replaces it.
        /// </summary>
        private readonly ILogger logger;
        private readonly IApplicationHost applicationHost;
        private CodecDetectionOutput detectionOutput;
        private readonly IFfmpegManager ffmpegManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="VaapiCodecProvider" /> class.
        /// </summary>
        /// <param name="logManager">The log manager.</param>
        /// <param name="applicationHost">The application host.</param>
        /// <param name="ffmpegManager">The ffmpeg manager.</param>
        public VaapiCodecProvider(ILogManager logManager, IApplicationHost applicationHost, IFfmpegManager ffmpegManager)
        {
            this.applicationHost = applicationHost;
            this.logger = logManager.GetLogger("VaapiCodecProvider");
            this.ffmpegManager = ffmpegManager;
        }

        /// <summary>
        /// Gets the version number.
        /// </summary>
        /// <value>The version.</value>
        public static int Version
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets the output from the detection.  Used for diagnostics.
        /// </summary>
        /// <value>The detection output.</value>
        public CodecDetectionOutput DetectionOutput
        {
            get { return detectionOutput; }
        }

        /// <summary>
        /// Determines whether this instance is applicable.
        /// </summary>
        /// <returns><c>true</c> if this instance is applicable; otherwise, <c>false</c>.</returns>
        public bool IsApplicable()
        {
            // Applies only when a detection tool path is set and the OS is Linux or BSD.
            // VaapiLegacyCodecProvider requires the path to be empty, so the two providers never
            // both apply.
            if (!string.IsNullOrEmpty(ffmpegManager.FfmpegConfiguration.DetectPath))
            {
                OperatingSystem os = applicationHost.Resolve<IEnvironmentInfo>().OperatingSystem;
                if (os == OperatingSystem.Linux || os == OperatingSystem.BSD)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets a list of Hwaccel codecs supported by the server, using VAAPI on the machine.
        /// </summary>
        /// <returns>List&lt;ICodecBase&gt;.</returns>
        public async Task<List<ICodecBase>> GetCodecList()
        {
            logger.Debug("Start GetCodecList()");
            try
            {
                FfmpegCapabilities ffCaps = ffmpegManager.FfmpegCapabilities;
                // Detection runs only when ffmpeg reports a "vaapi" hardware acceleration.
                // Otherwise the method falls through and returns an empty list.
                if (ffCaps.HardwareAccelerations.ContainsKey("vaapi"))
                {
                    DetectRunner runner = new DetectRunner(logger, applicationHost);

                    var detectResult = await runner.RunDetectProcess(DetectionType.VaEncDec, 10000).ConfigureAwait(false);
                    var processResult = runner.ProcessResult;

                    // The diagnostics are stored before the result is checked, so the tool's
                    // output and exit code are kept even when detection yields nothing. With no
                    // process result, all three values are null.
                    detectionOutput = new CodecDetectionOutput(
                        "Vaapi",
                        processResult?.StandardError,
                        processResult?.StandardOutput,
                        processResult?.ExitCode);

                    if (detectResult != null)
                    {
                        List<CodecBase> codecs = new List<CodecBase>();
                        // The detector fills the codecs list passed to it and is disposed before
                        // the list is filtered.
                        using (VaapiDetector detection = new VaapiDetector(applicationHost, logger, codecs))
                        {
                            detection.DoCodecs(detectResult);
                        }

                        // get the list of codecs that are supported by ffmpeg.
                       
                        List<ICodecBase> codecBases = new List<ICodecBase>();
                        foreach (CodecBase cb in codecs)
                        {
                            // Decoders are kept unconditionally. An encoder is kept only if ffmpeg
                            // lists its FrameworkCodec among its video encoders.
                            if (cb.Direction == CodecDirections.Decoder ||
                              (cb.Direction == CodecDirections.Encoder && ffCaps.VideoEncoders.ContainsKey(cb.FrameworkCodec)))
                            {
                                codecBases.Add(cb);
                            }
                        }
                        // Returning here skips the closing debug log.
                        return codecBases;
                    }
                }
                else
                {
                    logger.Debug("ffmpeg does not have 'vaapi' support.");
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so callers get an empty list rather than a
                // faulted task.
                logger.ErrorException("Error in GetCodecList", ex);
            }
            logger.Debug("End GetCodecList()");
            return new List<ICodecBase>();
        }
    }
}
