/*
 * Reports DXVA hardware decoders as codecs, but only on Windows. IsApplicable checks the operating
 * system. GetCodecList runs detection only when ffmpeg's hardware accelerations include "dxva2".
 * In that case a MainDetector adds its results to a list it shares with the caller. Failures are
 * logged, not rethrown.
 */
using System.Collections.Generic;
using Emby.Codecs.Dxva.Detection;
using Emby.Server.MediaEncoding.Codecs;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using OperatingSystem = MediaBrowser.Model.System.OperatingSystem;

namespace Emby.Codecs.Dxva {
    public class DxvaCodecInfoProvider : ICodecInfoProvider {
        private readonly ILogger logger;

        public DxvaCodecInfoProvider(ILogManager logManager) {
            this.logger = logManager.GetLogger($"DxvaCodecInfoProvider");
        }

        public static int Version {
            get {
                return 1;
            }
        }

        public bool IsApplicable(ICodecSystemCapabilities codecSystemCapabilities, IEnvironmentInfo environmentInfo) {
            OperatingSystem operatingSystem = environmentInfo.OperatingSystem;

            if (operatingSystem == OperatingSystem.Windows) {
                return true;
            }

            return false;
        }

        public System.Threading.Tasks.Task<List<Emby.Server.MediaEncoding.Codecs.CodecBase>> GetCodecList(ICodecSystemCapabilities codecSystemCapabilities) {
            logger.Debug($"Start GetCodecList()");
            List<CodecBase> codecBaseList = new List<CodecBase>();

            try {
                // Without a "dxva2" key no detection runs, and the method returns an empty list.
                if (codecSystemCapabilities.FfmpegCapabilities.HardwareAccelerations.ContainsKey("dxva2")) {
                    // The detector adds straight into codecBaseList, and the using block disposes
                    // it even when DoCodecs throws.
                    using (MainDetector detector = new MainDetector(this.logger, codecBaseList)) {
                        detector.DoCodecs();
                    }
                }
            } catch (System.Exception ex) {
                // The exception is swallowed here, so the caller gets a completed task holding any
                // codecs added before the failure, never a faulted task.
                logger.ErrorException("Error in GetCodecList", ex);
            }

            logger.Debug($"End GetCodecList()");
            // All work above is synchronous, and FromResult only wraps the finished list in a
            // completed task.
            return System.Threading.Tasks.Task.FromResult(codecBaseList);
        }
    }
}
