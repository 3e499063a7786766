using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Emby.Codecs.Common;
using Emby.Codecs.Vaapi.Detection;
using Emby.Server.MediaEncoding.Codecs;
using Emby.Server.MediaEncoding.Codecs.Common.Decoders;
using Emby.Server.MediaEncoding.Codecs.Common.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using MediaBrowser.Common;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Serialization;
using MediaBrowser.Model.System;
using OperatingSystem = MediaBrowser.Model.System.OperatingSystem;

namespace Emby.Codecs.Vaapi
{
    /// <summary>
    /// Class VaapiCodecInfoProvider.
    /// Implements the <see cref="ICodecInfoProvider" />
    /// </summary>
    /// <seealso cref="ICodecInfoProvider" />
    public class VaapiCodecInfoProvider : ICodecInfoProvider, IHasDetectionOutput
    {
        private readonly IJsonSerializer jsonSerializer;
        private readonly IMediaEncoder mediaEncoder;
        private readonly IFileSystem fileSystem;
        private readonly ILogger logger;
        private readonly IApplicationHost applicationHost;
        /// <summary>
        /// Stays null until GetCodecList has run the detection process, and is not reset when
        /// ffmpeg lacks 'vaapi', so it may keep the output of an earlier run.
        /// </summary>
        private CodecDetectionOutput detectionOutput;

        /// <summary>
        /// Initializes a new instance of the <see cref="VaapiCodecInfoProvider"/> class.
        /// </summary>
        /// <param name="logManager">The log manager.</param>
        /// <param name="applicationHost">The application host.</param>
        /// <param name="jsonSerializer">The json serializer.</param>
        /// <param name="mediaEncoder">The media encoder.</param>
        /// <param name="fileSystem">The file system.</param>
        public VaapiCodecInfoProvider(ILogManager logManager, IApplicationHost applicationHost, 
            IJsonSerializer jsonSerializer, IMediaEncoder mediaEncoder, IFileSystem fileSystem)
        {
            this.jsonSerializer = jsonSerializer;
            this.mediaEncoder = mediaEncoder;
            this.fileSystem = fileSystem;
            this.applicationHost = applicationHost;
            logger = logManager.GetLogger("VaapiCodecInfoProvider");
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>The version.</value>
        public static int Version => 1;

        /// <summary>
        /// Gets the detection output.
        /// </summary>
        /// <value>The detection output.</value>
        public CodecDetectionOutput DetectionOutput => detectionOutput;

        /// <summary>
        /// Determines whether the specified codec system capabilities is applicable.
        /// </summary>
        /// <param name="codecSystemCapabilities">The codec system capabilities.</param>
        /// <param name="environmentInfo">The environment information.</param>
        /// <returns><c>true</c> if the specified codec system capabilities is applicable; otherwise, <c>false</c>.</returns>
        public bool IsApplicable(ICodecSystemCapabilities codecSystemCapabilities, IEnvironmentInfo environmentInfo)
        {
            // The pattern binds as "Linux or BSD", so this is true only on those two systems when
            // a detection tool path is set; the legacy provider takes exactly the opposite path
            // case.
            if (!string.IsNullOrEmpty(mediaEncoder.FfmpegConfig.DetectPath) && environmentInfo.OperatingSystem is OperatingSystem.Linux or OperatingSystem.BSD)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the codec list.
        /// </summary>
        /// <param name="codecSystemCapabilities">The codec system capabilities.</param>
        /// <returns>List&lt;CodecBase&gt;.</returns>
        public async Task<List<CodecBase>?> GetCodecList(ICodecSystemCapabilities codecSystemCapabilities)
        {
            logger.Debug($"Start {nameof(GetCodecList)}()");
            List<CodecBase> result = new();
            try
            {
                var ffCaps = codecSystemCapabilities.FfmpegCapabilities;
                // Detection is only worth running when the installed ffmpeg was built with vaapi;
                // otherwise the empty list is returned without starting a process.
                if (ffCaps.HardwareAccelerations.ContainsKey("vaapi"))
                {
                    var detectRunner = new DetectRunner(logger, jsonSerializer, mediaEncoder, fileSystem);
                    // ReSharper disable once PossibleNullReferenceException
                    var detectResult = await detectRunner.RunDetectProcess(DetectionType.VaEncDec, 10 * 1000).ConfigureAwait(false);
                    // Recorded before the null check, so the raw process output is kept even when
                    // parsing the result failed.
                    detectionOutput = CodecDetectionOutput.FromProcessResult(detectRunner.ProcessResult, "Vaapi");

                    // A null result means the detection gave nothing usable; the method then falls
                    // through and returns the empty list.
                    if (detectResult != null)
                    {
                        List<CodecBase> codecs = new();
                        // The detector fills the list passed in, and disposing it before filtering
                        // ensures the list is complete before it is read.
                        using (var codecDetector = new VaapiDetector(applicationHost, logger, codecs))
                        {
                            // ReSharper disable once PossibleNullReferenceException
                            codecDetector.DoCodecs(detectResult);
                        }

                        List<CodecBase> finalCodecs = new();
                        foreach (var c in codecs)
                        {
                            // Unlike the other providers, decoders are kept here without checking
                            // ffmpeg's decoder list; only encoders must also appear in
                            // VideoEncoders.
                            if (c.Direction == CodecDirections.Decoder ||
                                (c.Direction == CodecDirections.Encoder &&
                                 ffCaps.VideoEncoders.ContainsKey(c.FrameworkCodec)))
                            {
                                finalCodecs.Add(c);
                            }
                        }

                        // This return skips the "End" debug line below, which is written only on
                        // the empty-result paths.
                        return finalCodecs;
                    }
                }
                else
                {
                    logger.Debug("ffmpeg does not have 'vaapi' support.");
                }
            }
            catch (Exception e)
            {
                // Any failure, including in detection, is logged and turned into an empty list, so
                // a faulty provider never stops the caller.
                logger.ErrorException("Error in GetCodecList", e);
            }

            logger.Debug($"End {nameof(GetCodecList)}()");
            return result;
        }
    }
}
