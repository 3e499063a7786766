/*
 * Reports Dxva hardware decoders on Windows, but only when Dx11va is unusable or the ffmpeg
 * configuration asks for the D3D9 variants as well. Availability of Dx11va is probed by creating
 * and at once disposing a MainDetectorDX11, without listing any of its codecs. GetCodecList then
 * follows the same steps as the Dx11va provider, gated on a "dxva2" ffmpeg hardware acceleration
 * and using MainDetector. DetectionOutput is replaced at the end of each run.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Emby.Codecs.Dxva.Detection;
using Emby.Media.Model.DiagnosticsModel;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Serialization;
using MediaBrowser.Model.System;

namespace Emby.Codecs.Dxva
{
    public class DxvaCodecProvider : ICodecProvider, IHasDetectionOutput
    {
        private readonly ILogger logger;
        private readonly IEnvironmentInfo environmentInfo;
        private readonly IJsonSerializer jsonSerializer;
        private readonly IFfmpegManager ffmpegManager;

        public DxvaCodecProvider(
            ILogManager logManager,
            IEnvironmentInfo environmentInfo,
            IJsonSerializer jsonSerializer,
            IFfmpegManager ffmpegManager)
        {
            this.logger = logManager.GetLogger("DxvaCodecProvider");
            this.environmentInfo = environmentInfo;
            this.jsonSerializer = jsonSerializer;
            this.ffmpegManager = ffmpegManager;
        }

        public CodecDetectionOutput DetectionOutput { get; private set; }

        public static int Version => 1;

        public bool IsApplicable()
        {
            // Example: on Windows with d3d11va usable and ShowD3D9CodecVariants false, the result
            // is false; if the probe fails, the result is true. The configuration is read only
            // when Dx11va is available, and each call runs the probe again.
            return this.environmentInfo.OperatingSystem == MediaBrowser.Model.System.OperatingSystem.Windows
                && (!this.CheckIsDx11VaAvailable()
                    || this.ffmpegManager.FfmpegConfiguration.ShowD3D9CodecVariants);
        }

        public Task<List<ICodecBase>> GetCodecList()
        {
            try
            {
                // Any EntryPointNotFoundException that escapes gives an empty list, and
                // DetectionOutput keeps its previous value.
                return Task.FromResult(this.GetCodecListInternal());
            }
            catch (EntryPointNotFoundException)
            {
            }

            return Task.FromResult(new List<ICodecBase>());
        }

        private List<ICodecBase> GetCodecListInternal()
        {
            // This stays null unless the probe throws.
            string failure = null;

            // A new logger is made for each run, so the trace in DetectionOutput covers only this
            // call.
            DetectionLogger detectionLogger = new(this.logger, this.jsonSerializer);
            this.logger.Info("Start GetCodecList()");

            var result = new List<ICodecBase>();
            try
            {
                // With no dxva2 entry, the list stays empty and failure stays null.
                if (this.ffmpegManager.FfmpegCapabilities.HardwareAccelerations.ContainsKey("dxva2"))
                {
                    using var detector = new MainDetector(detectionLogger, result);
                    detector.DoCodecs();
                }
            }
            catch (Exception ex)
            {
                detectionLogger.ErrorException("Error in GetCodecList", ex);
                // Codecs added before the exception remain in result and are returned.
                failure = ex.ToString();
            }

            this.logger.Info("End GetCodecList()");

            this.DetectionOutput = new CodecDetectionOutput(nameof(DxvaCodecProvider), failure, detectionLogger.GetJsonString(), null);

            return result;
        }

        /// <summary>
        /// Returns true only if ffmpeg lists d3d11va and a MainDetectorDX11 can be built with the
        /// plain logger and an empty collection. The detector is disposed at once and DoCodecs is
        /// never called. A missing native entry point gives false silently. Any other exception
        /// also gives false, but is logged under the same message that GetCodecList uses.
        /// </summary>
        private bool CheckIsDx11VaAvailable()
        {
            try
            {
                if (this.ffmpegManager.FfmpegCapabilities.HardwareAccelerations.ContainsKey("d3d11va"))
                {
                    // Reaching the return means construction succeeded; the using disposes the
                    // detector as the method returns.
                    using var detector = new MainDetectorDX11(this.logger, []);
                    return true;
                }
            }
            catch (EntryPointNotFoundException)
            {
            }
            catch (Exception ex)
            {
                this.logger.ErrorException("Error in GetCodecList", ex);
            }

            return false;
        }
    }
}
