/*
 * Reports which NVIDIA hardware video codecs can be used, by running an external detect process
 * and matching its findings against ffmpeg's capabilities. IsApplicable gates the provider on a
 * configured detect path and a Windows or Linux host. GetCodecList runs detection only when ffmpeg
 * lists a "cuvid" or "cuda" acceleration, has NvidiaDetector turn the result into codecs, and
 * keeps only those ffmpeg also lists for the same direction. The detect run's process result is
 * stored in detectionOutput and exposed through DetectionOutput, so that property stays null until
 * GetCodecList has run detection.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Emby.Codecs.Common;
using Emby.Codecs.Nvidia.Detection;
using Emby.Server.MediaEncoding.Codecs;
using Emby.Server.MediaEncoding.Codecs.Common.Decoders;
using Emby.Server.MediaEncoding.Codecs.Common.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Unified.Ffmpeg.Capabilities;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Serialization;
using MediaBrowser.Model.System;
using OperatingSystem = MediaBrowser.Model.System.OperatingSystem;

namespace Emby.Codecs.Nvidia
{
    /// <summary>
    /// Class NvidiaCodecInfoProvider.
    /// Implements the <see cref="ICodecInfoProvider" />
    /// </summary>
    /// <seealso cref="ICodecInfoProvider" />
    public class NvidiaCodecInfoProvider : ICodecInfoProvider, IHasDetectionOutput
    {
        private readonly IJsonSerializer jsonSerializer;
        private readonly IMediaEncoder mediaEncoder;
        private readonly IFileSystem fileSystem;
        private readonly ILogger logger;
        /// <summary>
        /// Written only by GetCodecList after a detect run; an earlier value is kept when a later
        /// call skips detection.
        /// </summary>
        private CodecDetectionOutput detectionOutput;

        /// <summary>
        /// Initializes a new instance of the <see cref="NvidiaCodecInfoProvider"/> class.
        /// </summary>
        /// <param name="logManager">The log manager.</param>
        /// <param name="jsonSerializer">The json serializer.</param>
        /// <param name="mediaEncoder">The media encoder.</param>
        /// <param name="fileSystem">The file system.</param>
        public NvidiaCodecInfoProvider(ILogManager logManager, 
            IJsonSerializer jsonSerializer, IMediaEncoder mediaEncoder, IFileSystem fileSystem)
        {
            this.jsonSerializer = jsonSerializer;
            this.mediaEncoder = mediaEncoder;
            this.fileSystem = fileSystem;
            logger = logManager.GetLogger("NvidiaCodecInfoProvider");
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
            // Both conditions must hold: a non-empty detect path and an OS matching the pattern
            // Windows or Linux; the `or` pattern tests the same OperatingSystem value against
            // both.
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
        public async Task<List<CodecBase>> GetCodecList(ICodecSystemCapabilities codecSystemCapabilities)
        {
            logger.Debug($"Start {nameof(GetCodecList)}()");
            // Stays empty and is returned whenever ffmpeg lacks the acceleration, detection yields
            // null, or an exception is caught.
            List<CodecBase> result = new();
            try
            {
                var ffCaps = codecSystemCapabilities.FfmpegCapabilities;
                // Either key is enough to start detection; with neither, no process runs.
                if (ffCaps.HardwareAccelerations.ContainsKey("cuvid") || ffCaps.HardwareAccelerations.ContainsKey("cuda"))
                {
                    var detectRunner = new DetectRunner(logger, jsonSerializer, mediaEncoder, fileSystem);
                    // ReSharper disable once PossibleNullReferenceException
                    var detectResult = await detectRunner.RunDetectProcess(DetectionType.NvEncDec, 10 * 1000).ConfigureAwait(false);
                    // Recorded before the null check, so the process result is kept even when
                    // detection produced no usable result.
                    detectionOutput = CodecDetectionOutput.FromProcessResult(detectRunner.ProcessResult, "NvidiaCodecInfoProvider");

                    // A null result falls through to the End log and the empty list.
                    if (detectResult != null)
                    {
                        var codecs = new List<CodecBase>();
                        // The detector is handed the codecs list, which is read only after the
                        // detector has been disposed.
                        using (var codecDetector = new NvidiaDetector(logger, codecs))
                        {
                            // ReSharper disable once PossibleNullReferenceException
                            codecDetector.DoCodecs(detectResult);
                        }

                        List<CodecBase> finalCodecs = new();
                        foreach (var c in codecs)
                        {
                            // A detected codec survives only if ffmpeg's matching table holds its
                            // framework codec: decoders are checked against VideoDecoders,
                            // encoders against VideoEncoders. For example, an encoder whose
                            // FrameworkCodec is missing from VideoEncoders is dropped, and a codec
                            // with any other direction is always dropped.
                            if ((c.Direction == CodecDirections.Decoder && ffCaps.VideoDecoders.ContainsKey(c.FrameworkCodec)) || 
                                (c.Direction == CodecDirections.Encoder && ffCaps.VideoEncoders.ContainsKey(c.FrameworkCodec)))
                            {
                                finalCodecs.Add(c);
                            }
                        }

                        // Returning here skips the End debug log.
                        return finalCodecs;
                    }
                }
                else
                {
                    logger.Debug("ffmpeg does not have 'cuvid' support.");
                }
            }
            catch (Exception e)
            {
                // Failures in capability lookup, detection or parsing are logged and swallowed, so
                // the caller receives an empty list rather than an exception.
                logger.ErrorException("Error in GetCodecList", e);
            }

            logger.Debug($"End {nameof(GetCodecList)}()");
            return result;
        }
    }
}
