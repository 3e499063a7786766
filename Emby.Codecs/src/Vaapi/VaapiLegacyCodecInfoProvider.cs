using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Emby.Codecs.Vaapi.Codecs.Common;
using Emby.Codecs.Vaapi.Codecs.Decoders;
using Emby.Codecs.Vaapi.Codecs.Encoders;
using Emby.Server.MediaEncoding.Codecs;
using Emby.Server.MediaEncoding.Codecs.Common.Decoders;
using Emby.Server.MediaEncoding.Codecs.Common.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using OperatingSystem = MediaBrowser.Model.System.OperatingSystem;

namespace Emby.Codecs.Vaapi
{
    /// <summary>
    /// Class VaapiLegacyCodecInfoProvider.
    /// Implements the <see cref="ICodecInfoProvider" />
    /// </summary>
    /// <seealso cref="ICodecInfoProvider" />
    public class VaapiLegacyCodecInfoProvider : ICodecInfoProvider
    {
        private readonly IMediaEncoder mediaEncoder;
        private readonly ILogger logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="VaapiLegacyCodecInfoProvider"/> class.
        /// </summary>
        /// <param name="logManager">The log manager.</param>
        /// <param name="mediaEncoder">The media encoder.</param>
        public VaapiLegacyCodecInfoProvider(ILogManager logManager, IMediaEncoder mediaEncoder)
        {
            this.mediaEncoder = mediaEncoder;
            logger = logManager.GetLogger("VaapiLegacyCodecInfoProvider");
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>The version.</value>
        public static int Version => 1;

        /// <summary>
        /// Determines whether the specified codec system capabilities is applicable.
        /// </summary>
        /// <param name="codecSystemCapabilities">The codec system capabilities.</param>
        /// <param name="environmentInfo">The environment information.</param>
        /// <returns><c>true</c> if the specified codec system capabilities is applicable; otherwise, <c>false</c>.</returns>
        public bool IsApplicable(ICodecSystemCapabilities codecSystemCapabilities, IEnvironmentInfo environmentInfo)
        {
            // True only when no detection tool path is set, on Linux or BSD; with a path set the
            // detecting provider applies instead, so the two never both apply.
            if (string.IsNullOrEmpty(mediaEncoder.FfmpegConfig.DetectPath) && environmentInfo.OperatingSystem is OperatingSystem.Linux or OperatingSystem.BSD)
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
        public Task<List<CodecBase>> GetCodecList(ICodecSystemCapabilities codecSystemCapabilities)
        {
            // Repeats the applicability check so that a direct call with a detection tool
            // configured returns nothing rather than the fixed encoder.
            if (!string.IsNullOrEmpty(mediaEncoder.FfmpegConfig.DetectPath))
            {
                return Task.FromResult(new List<CodecBase>());
            }

            logger.Debug($"Start {nameof(GetCodecList)}()");
            try
            {
                // Without any probing of the hardware, vaapi support in ffmpeg alone is taken to
                // mean one H.264 encoder is usable.
                if (codecSystemCapabilities.FfmpegCapabilities.HardwareAccelerations.ContainsKey("vaapi"))
                {
                    var codecInfo = new VaapiCodecInfo("VAAPI H.264 Encoder", new VaapiLegacyDeviceInfo(), new VaapiDecoderCommands());
                    // The single profile offered is High at level 4.1; nothing above that is
                    // reported for this encoder.
                    var h264Level = new AvcProfileWithLevel(AvcProfiles.High,
                        AvcLevels.Level4_1);
                    var levelList = new AvcProfileWithLevelList(new[] { h264Level });
                    var h264Encoder = new VideoEncoderH264Vaapi(codecInfo, levelList);
                    return Task.FromResult(new List<CodecBase>(new CodecBase[] { h264Encoder }));
                }

                logger.Debug("ffmpeg does not have 'vaapi' support.");
            }
            catch (Exception e)
            {
                logger.ErrorException("Error in GetCodecList", e);
            }

            logger.Debug($"End {nameof(GetCodecList)}()");
            // Reached when vaapi is missing or an exception was caught; the caller always gets a
            // list, never null.
            return Task.FromResult(new List<CodecBase>());
        }
    }
}
