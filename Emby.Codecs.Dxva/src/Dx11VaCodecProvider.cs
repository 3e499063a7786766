/*
 * Reports Dx11va hardware decoders to the codec system on Windows. IsApplicable checks only the
 * operating system. GetCodecList runs a MainDetectorDX11 probe, but only when the ffmpeg
 * capabilities list a "d3d11va" hardware acceleration, and the probe adds the codecs it finds to a
 * shared list. Each run that reaches the end of GetCodecListInternal replaces DetectionOutput with
 * the JSON trace from the run and any failure text, so the property holds only the latest run.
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
    public class Dx11VaCodecProvider : ICodecProvider, IHasDetectionOutput
    {
        private readonly ILogger logger;
        private readonly IEnvironmentInfo environmentInfo;
        private readonly IJsonSerializer jsonSerializer;
        private readonly IFfmpegManager ffmpegManager;

        public Dx11VaCodecProvider(ILogManager logManager, IEnvironmentInfo environmentInfo, IJsonSerializer jsonSerializer, IFfmpegManager ffmpegManager)
        {
            // Every log entry from this provider carries this fixed logger name.
            this.logger = logManager.GetLogger("Dx11VaCodecProvider");
            this.environmentInfo = environmentInfo;
            this.jsonSerializer = jsonSerializer;
            this.ffmpegManager = ffmpegManager;
        }

        public CodecDetectionOutput DetectionOutput { get; private set; }

        public static int Version => 1;

        public bool IsApplicable()
        {
            // Only the operating system is tested here, so this returns true on any Windows host
            // even when ffmpeg lacks d3d11va; that check happens in GetCodecListInternal.
            if (this.environmentInfo.OperatingSystem == MediaBrowser.Model.System.OperatingSystem.Windows)
            {
                return true;
            }

            return false;
        }

        public Task<List<ICodecBase>> GetCodecList()
        {
            try
            {
                // An EntryPointNotFoundException that escapes the internal method gives an empty
                // list rather than a faulted task, and DetectionOutput keeps its previous value.
                return Task.FromResult(GetCodecListInternal());
            }
            catch (EntryPointNotFoundException)
            {
            }

            return Task.FromResult(new List<ICodecBase>());
        }

        private List<ICodecBase> GetCodecListInternal()
        {
            // This stays null unless the probe throws, so a null failure means no exception, not
            // that any codec was found.
            string failure = null;

            // A new DetectionLogger is made for each call, so the JSON trace covers this run only.
            DetectionLogger detectionLogger = new(this.logger, this.jsonSerializer);
            this.logger.Info("Start GetCodecList()");

            var result = new List<ICodecBase>();

            try
            {
                // Without a d3d11va entry, no detector is created and result stays empty, but
                // DetectionOutput is still set.
                if (this.ffmpegManager.FfmpegCapabilities.HardwareAccelerations.ContainsKey("d3d11va"))
                {
                    // The detector fills result in place, and the using disposes it even if
                    // DoCodecs throws.
                    using var detector = new MainDetectorDX11(detectionLogger, result);
                    detector.DoCodecs();
                }
            }
            catch (Exception ex)
            {
                detectionLogger.ErrorException("Error in GetCodecList", ex);
                // Any codecs already added to result before the exception stay in the returned
                // list, alongside this failure text.
                failure = ex.ToString();
            }

            this.logger.Info("End GetCodecList()");

            this.DetectionOutput = new CodecDetectionOutput(nameof(Dx11VaCodecProvider), failure, detectionLogger.GetJsonString(), null);

            return result;
        }
    }
}
