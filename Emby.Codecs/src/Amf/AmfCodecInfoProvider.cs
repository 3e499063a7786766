using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Emby.Codecs.Amf.Detection;
using Emby.Codecs.Common;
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

namespace Emby.Codecs.Amf
{
    /// <summary>
    /// Class AmfCodecInfoProvider.
    /// Implements the <see cref="ICodecInfoProvider" />
    /// </summary>
    /// <seealso cref="ICodecInfoProvider" />
    public class AmfCodecInfoProvider : ICodecInfoProvider, IHasDetectionOutput
    {
        private readonly IJsonSerializer jsonSerializer;
        private readonly IMediaEncoder mediaEncoder;
        private readonly IFileSystem fileSystem;
        private readonly ILogger logger;
        /// <summary>
        /// Null until detection has run; it is not cleared when ffmpeg has no AMF encoders.
        /// </summary>
        private CodecDetectionOutput detectionOutput;

        /// <summary>
        /// Initializes a new instance of the <see cref="AmfCodecInfoProvider"/> class.
        /// </summary>
        /// <param name="logManager">The log manager.</param>
        /// <param name="jsonSerializer">The json serializer.</param>
        /// <param name="mediaEncoder">The media encoder.</param>
        /// <param name="fileSystem">The file system.</param>
        public AmfCodecInfoProvider(ILogManager logManager, 
            IJsonSerializer jsonSerializer, IMediaEncoder mediaEncoder, IFileSystem fileSystem)
        {
            this.jsonSerializer = jsonSerializer;
            this.mediaEncoder = mediaEncoder;
            this.fileSystem = fileSystem;
            logger = logManager.GetLogger("AmfCodecInfoProvider");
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
            // Only Windows qualifies, and only when a detection tool path is set.
            if (!string.IsNullOrEmpty(mediaEncoder.FfmpegConfig.DetectPath) && environmentInfo.OperatingSystem is OperatingSystem.Windows)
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
                // AMF is recognised by any encoder name containing "_amf", not by a hardware
                // acceleration entry as in the other providers; a plain substring match, so the
                // text may appear anywhere in the name.
                if (ffCaps.VideoEncoders.Keys.Any(k => k.Contains("_amf")))
                {
                    var detectRunner = new DetectRunner(logger, jsonSerializer, mediaEncoder, fileSystem);
                    // ReSharper disable once PossibleNullReferenceException
                    var detectResult = await detectRunner.RunDetectProcess(DetectionType.AmfEnc, 10 * 1000).ConfigureAwait(false);
                    // Recorded before the null check so the raw output is kept when parsing fails.
                    detectionOutput = CodecDetectionOutput.FromProcessResult(detectRunner.ProcessResult, "AmfCodecInfoProvider");

                    // A null result leads to the empty list below.
                    if (detectResult != null)
                    {
                        List<CodecBase> codecs = new();
                        // The detector fills the list passed in and is disposed before the list is
                        // read.
                        using (var codecDetector = new AmfDetector(logger, codecs))
                        {
                            // ReSharper disable once PossibleNullReferenceException
                            codecDetector.DoCodecs(detectResult);
                        }

                        List<CodecBase> finalCodecs = new();
                        foreach (var c in codecs)
                        {
                            // Decoders are still checked against ffmpeg's decoder list; each codec
                            // must exist in ffmpeg for its own direction.
                            if ((c.Direction == CodecDirections.Decoder && ffCaps.VideoDecoders.ContainsKey(c.FrameworkCodec)) ||
                                (c.Direction == CodecDirections.Encoder && ffCaps.VideoEncoders.ContainsKey(c.FrameworkCodec)))
                            {
                                finalCodecs.Add(c);
                            }
                        }

                        // Returns before the "End" debug line, which is logged only on the
                        // empty-result paths.
                        return finalCodecs;
                    }
                }
                else
                {
                    logger.Debug("ffmpeg does not have 'AMF' support.");
                }
            }
            catch (Exception e)
            {
                // Failures are logged and reported as an empty list, never as an exception.
                logger.ErrorException("Error in GetCodecList", e);
            }

            logger.Debug($"End {nameof(GetCodecList)}()");
            return result;
        }
    }
}
