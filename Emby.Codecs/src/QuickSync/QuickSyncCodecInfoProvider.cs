using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Emby.Codecs.Common;
using Emby.Codecs.QuickSync.Detection;
using Emby.Server.MediaEncoding.Codecs;
using Emby.Server.MediaEncoding.Codecs.Common.Decoders;
using Emby.Server.MediaEncoding.Codecs.Common.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Serialization;
using MediaBrowser.Model.System;
using OperatingSystem = MediaBrowser.Model.System.OperatingSystem;

namespace Emby.Codecs.QuickSync
{
    /// <summary>
    /// Class QuickSyncCodecInfoProvider.
    /// Implements the <see cref="ICodecInfoProvider" />
    /// </summary>
    /// <seealso cref="ICodecInfoProvider" />
    public class QuickSyncCodecInfoProvider : ICodecInfoProvider, IHasDetectionOutput
    {
        private readonly IJsonSerializer jsonSerializer;
        private readonly IMediaEncoder mediaEncoder;
        private readonly IFileSystem fileSystem;
        private readonly ILogger logger;
        private readonly IEnvironmentInfo environmentInfo;
        /// <summary>
        /// Stays null until GetCodecList has run detection, and keeps any earlier output when
        /// ffmpeg lacks 'qsv'.
        /// </summary>
        private CodecDetectionOutput detectionOutput;

        /// <summary>
        /// Initializes a new instance of the <see cref="QuickSyncCodecInfoProvider"/> class.
        /// </summary>
        /// <param name="logManager">The log manager.</param>
        /// <param name="jsonSerializer">The json serializer.</param>
        /// <param name="mediaEncoder">The media encoder.</param>
        /// <param name="fileSystem">The file system.</param>
        /// <param name="environmentInfo">The environment information.</param>
        public QuickSyncCodecInfoProvider(ILogManager logManager, 
            IJsonSerializer jsonSerializer, IMediaEncoder mediaEncoder, IFileSystem fileSystem, IEnvironmentInfo environmentInfo)
        {
            this.jsonSerializer = jsonSerializer;
            this.mediaEncoder = mediaEncoder;
            this.fileSystem = fileSystem;
            logger = logManager.GetLogger("QuickSyncCodecInfoProvider");
            // Kept for the detector, which receives the environment given at construction rather
            // than the one passed to IsApplicable.
            this.environmentInfo = environmentInfo;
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
            // The pattern binds as "Windows or Linux", so this is true only on those systems and
            // only when a detection tool path is set.
            if (!string.IsNullOrEmpty(mediaEncoder.FfmpegConfig.DetectPath) && environmentInfo.OperatingSystem is OperatingSystem.Windows or OperatingSystem.Linux)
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
                // Detection runs only when ffmpeg was built with qsv; otherwise the empty list is
                // returned and no process is started.
                if (ffCaps.HardwareAccelerations.ContainsKey("qsv"))
                {
                    var detectRunner = new DetectRunner(logger, jsonSerializer, mediaEncoder, fileSystem);
                    // ReSharper disable once PossibleNullReferenceException
                    var detectResult = await detectRunner.RunDetectProcess(DetectionType.QsvEncDec, 10 * 1000).ConfigureAwait(false);
                    // Stored before the null check so the raw output remains available even when
                    // the result could not be used.
                    detectionOutput = CodecDetectionOutput.FromProcessResult(detectRunner.ProcessResult, "QuickSyncCodecInfoProvider");

                    // A null result falls through to the empty list below.
                    if (detectResult != null)
                    {
                        List<CodecBase> codecs = new();
                        // Disposing the detector before the loop ensures the codecs list is fully
                        // filled before filtering.
                        using (var codecDetector = new QsvDetector(logger, environmentInfo, codecs))
                        {
                            // ReSharper disable once PossibleNullReferenceException
                            codecDetector.DoCodecs(detectResult);
                        }

                        List<CodecBase> finalCodecs = new();
                        foreach (var c in codecs)
                        {
                            // A codec is kept only when ffmpeg has the matching codec in the same
                            // direction; a hardware codec that ffmpeg cannot drive is dropped.
                            if ((c.Direction == CodecDirections.Decoder && ffCaps.VideoDecoders.ContainsKey(c.FrameworkCodec)) ||
                                (c.Direction == CodecDirections.Encoder && ffCaps.VideoEncoders.ContainsKey(c.FrameworkCodec)))
                            {
                                finalCodecs.Add(c);
                            }
                        }

                        // Returns before the "End" debug line, which appears only on the
                        // empty-result paths.
                        return finalCodecs;
                    }
                }
                else
                {
                    logger.Debug("ffmpeg does not have 'qsv' support.");
                }
            }
            catch (Exception e)
            {
                // Every failure becomes an empty list after logging, so one provider cannot break
                // codec discovery as a whole.
                logger.ErrorException("Error in GetCodecList", e);
            }

            logger.Debug($"End {nameof(GetCodecList)}()");
            return result;
        }
    }
}
