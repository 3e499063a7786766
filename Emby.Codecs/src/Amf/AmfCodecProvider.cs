/*
 * Supplies AMD AMF hardware codecs to the server on Windows when an ffmpeg detect path is
 * configured. GetCodecList first checks that the ffmpeg build exposes an encoder whose name
 * contains "_amf". It then runs the AMF encoder detection process, stores that process's raw
 * output for diagnostics, and hands the parsed result to AmfDetector, which fills a shared list
 * with codec objects. Only codecs that ffmpeg itself lists, as decoder or encoder to match their
 * direction, are returned, and every failure path yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Emby.Codecs.Common;
using Emby.Codecs.Amf.Detection;
using Emby.Media.Model.Enums;
using Emby.ProcessRun.Common;
using Emby.Media.Model.DiagnosticsModel;
using Emby.Server.MediaEncoding.Codecs;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using MediaBrowser.Common;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Extensions;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using OperatingSystem = MediaBrowser.Model.System.OperatingSystem;

namespace Emby.Codecs.Amf
{
    public class AmfCodecProvider : ICodecProvider, IHasDetectionOutput
    {
        private readonly ILogger logger;
        /// <summary>
        /// Assigned in GetCodecList only after the detection process has been run; before that it
        /// holds null or an earlier call's output.
        /// </summary>
        private CodecDetectionOutput detectionOutput;
        private readonly IEnvironmentInfo environmentInfo;
        private readonly IFfmpegManager ffmpegManager;
        private readonly IApplicationHost applicationHost;


        public AmfCodecProvider(ILogManager logManager, IEnvironmentInfo environmentInfo,
            IFfmpegManager ffmpegManager, IApplicationHost applicationHost)
        {
            logger = logManager.GetLogger(nameof(AmfCodecProvider));
            this.environmentInfo = environmentInfo;
            this.ffmpegManager = ffmpegManager;
            this.applicationHost = applicationHost;
        }

        public static int Version => 1;

        public CodecDetectionOutput DetectionOutput => detectionOutput;


        public bool IsApplicable()
        {
            // Both conditions are needed: a non-empty detect path and Windows; on any other
            // platform the provider reports itself inapplicable even with a path set.
            if (!String.IsNullOrEmpty(ffmpegManager.FfmpegConfiguration.DetectPath)
                && environmentInfo.OperatingSystem == OperatingSystem.Windows)
            {
                return true;
            }

            return false;
        }

        public async Task<List<ICodecBase>> GetCodecList()
        {
            logger.Debug($"Start {nameof(GetCodecList)}()");
            try
            {
                FfmpegCapabilities ffCaps = ffmpegManager.FfmpegCapabilities;
                if (ffCaps.VideoEncoders.Keys.Any(k => k.ContainsIgnoreCase("_amf")))
                {
                    var detectRunner = new DetectRunner(logger, applicationHost);
                    var result = await detectRunner.RunDetectProcess(Common.DetectionType.AmfEnc, 10000, true)
                        .ConfigureAwait(false);
                    // The process output is captured even when parsing gives a null result, so
                    // diagnostics still show the stderr and exit code of a run that produced
                    // nothing usable.
                    ProcessResult? processResult = detectRunner.ProcessResult;
                    detectionOutput = new CodecDetectionOutput(nameof(AmfCodecProvider), processResult?.StandardError,
                        processResult?.StandardOutput, processResult?.ExitCode);
                    if (result != null)
                    {
                        List<CodecBase> codecList = new List<CodecBase>();
                        using (var detector = new AmfDetector(logger, codecList))
                        {
                            detector.DoCodecs(result);
                        }

                        List<ICodecBase> codecs = new List<ICodecBase>();
                        foreach (CodecBase codecBase in codecList)
                        {
                            // Detection can report codecs this ffmpeg build can't drive; only
                            // codecs whose FrameworkCodec appears in the matching ffmpeg map are
                            // kept, e.g. "h264_amf" among VideoEncoders for an encoder.
                            if ((codecBase.Direction == CodecDirections.Decoder
                                 && ffCaps.VideoDecoders.ContainsKey(codecBase.FrameworkCodec))
                                || (codecBase.Direction == CodecDirections.Encoder
                                    && ffCaps.VideoEncoders.ContainsKey(codecBase.FrameworkCodec)))
                            {
                                codecs.Add(codecBase);
                            }
                        }

                        return codecs;
                    }
                }
                else
                {
                    logger.Debug("ffmpeg does not have 'AMF' support.");
                }
            }
            catch (Exception ex)
            {
                logger.ErrorException($"Error in {nameof(GetCodecList)}", ex);
            }

            // Reached only when no list was returned above: no AMF encoder in ffmpeg, a null
            // detection result, or an exception.
            logger.Debug($"End {nameof(GetCodecList)}()");
            return new List<ICodecBase>();
        }
    }
}
