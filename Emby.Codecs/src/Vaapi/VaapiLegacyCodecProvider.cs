using Emby.Codecs.Vaapi.Codecs.Common;
using Emby.Codecs.Vaapi.Codecs.Decoders;
using Emby.Codecs.Vaapi.Codecs.Encoders;
using Emby.Media.Model.DiagnosticsModel;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Devices;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Extensions;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using OperatingSystem = MediaBrowser.Model.System.OperatingSystem;

namespace Emby.Codecs.Vaapi
{
    /// <summary>
    /// Provides a way to determine what the decoders/encoders support by the server using VAAPI.
    /// </summary>
    /// <seealso cref="ICodecProvider" />
    public class VaapiLegacyCodecProvider : ICodecProvider
    {
        private readonly ILogger logger;
        private readonly IEnvironmentInfo environmentInfo;
        private readonly IFfmpegManager ffmpegManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="VaapiLegacyCodecProvider" /> class.
        /// </summary>
        /// <param name="logManager">The log manager.</param>
        /// <param name="environmentInfo">The environment information.</param>
        /// <param name="ffmpegManager">The ffmpeg manager.</param>
        public VaapiLegacyCodecProvider(ILogManager logManager, IEnvironmentInfo environmentInfo, IFfmpegManager ffmpegManager)
        {
            this.logger = logManager.GetLogger("VaapiLegacyCodecProvider");
            this.environmentInfo = environmentInfo;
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
        /// Determines whether this instance is applicable.
        /// </summary>
        /// <returns><c>true</c> if this instance is applicable; otherwise, <c>false</c>.</returns>
        public bool IsApplicable()
        {
            // Rejects architectures that mention "x86" but not "x64". A string with neither passes
            // this check.
            if (!environmentInfo.OsArchitecture.ToString().ContainsIgnoreCase("x64") && environmentInfo.OsArchitecture.ToString().ContainsIgnoreCase("x86"))
            {
                return false;
            }

            // This is the reverse of the VaapiCodecProvider check: the provider applies only when
            // no detection tool path is configured.
            if (string.IsNullOrEmpty(ffmpegManager.FfmpegConfiguration.DetectPath))
            {
                OperatingSystem os = environmentInfo.OperatingSystem;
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
        public Task<List<ICodecBase>> GetCodecList()
        {
            // The path check is repeated so that a direct call with a detection path set still
            // returns an empty list.
            if (!string.IsNullOrEmpty(ffmpegManager.FfmpegConfiguration.DetectPath))
            {
                return Task.FromResult(new List<ICodecBase>());
            }

            logger.Debug("Start GetCodecList()");
            try
            {
                FfmpegCapabilities ffmpegCaps = ffmpegManager.FfmpegCapabilities;
                if (ffmpegCaps.HardwareAccelerations.ContainsKey("vaapi"))
                {
                    // Nothing is probed here. One fixed H.264 encoder is offered whenever ffmpeg
                    // has vaapi, whatever the hardware supports.
                    var device = new VaapiLegacyDeviceInfo(CodecDeviceCapabilities.None);
                    var decoders = new VaapiDecoderCommands();

                    var h264 = new VaapiCodecInfo("VAAPI H.264 Encoder", device, decoders);
                    // The advertised limits are Main profile at level 4.1 with yuv420p input only.
                    AvcProfileWithLevel avcProfileLevel = new(AvcProfiles.AvcProfileMain, AvcLevels.AvcLevel41);
                    AvcProfileWithLevelList avcProfileLevelList = new(new[] { avcProfileLevel });
                    List<ColorFormats> colorFormats = new() { ColorFormats.yuv420p };
                    var encoderH264 = new VideoEncoderH264Vaapi(h264, avcProfileLevelList, colorFormats);

                    // The method is not async, so results are wrapped with Task.FromResult.
                    // Exceptions are caught below instead of faulting the task.
                    return Task.FromResult(new List<ICodecBase> { encoderH264 });
                }
                else
                {
                    logger.Debug("ffmpeg does not have 'vaapi' support.");
                }
            }
            catch (Exception ex)
            {
                logger.ErrorException("Error in GetCodecList", ex);
            }
            logger.Debug("End GetCodecList()");
            return Task.FromResult(new List<ICodecBase>());
        }
    }
}
