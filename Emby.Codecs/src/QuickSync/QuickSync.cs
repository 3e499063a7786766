using Emby.Codecs.Common.DetectModel;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Devices;
using MediaBrowser.Common;
using MediaBrowser.Controller;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;
using OperatingSystem = MediaBrowser.Model.System.OperatingSystem;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Emby.Codecs.QuickSync
{
    /// <summary>
    /// Class QuickSync.
    /// </summary>
    static class QuickSync
    {
        /// <summary>
        /// Gets or sets a value indicating whether [QSV decoders enable by default].
        /// </summary>
        /// <value><c>true</c> if [QSV decoders enable by default]; otherwise, <c>false</c>.</value>
        public static bool QsvDecodersEnableByDefault { get; set; } = true;

        /// <summary>
        /// Gets or sets the QSV decoders default base priority.
        /// </summary>
        /// <value>The QSV decoders default base priority.</value>
        public static int QsvDecodersDefaultBasePriority { get; set; } = 30;

        /// <summary>
        /// Gets or sets a value indicating whether [QSV encoders enable by default].
        /// </summary>
        /// <value><c>true</c> if [QSV encoders enable by default]; otherwise, <c>false</c>.</value>
        public static bool QsvEncodersEnableByDefault { get; set; } = true;

        /// <summary>
        /// Gets or sets the QSV encoders default base priority.
        /// </summary>
        /// <value>The QSV encoders default base priority.</value>
        public static int QsvEncodersDefaultBasePriority { get; set; } = 30;
    }

    /// <summary>
    /// Class QuickSyncCodecProvider.
    /// Implements the <see cref="ICodecProvider" />
    /// </summary>
    /// <seealso cref="ICodecProvider" />
    public class QuickSyncCodecProvider : ICodecProvider, IHasDetectionOutput
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private readonly ILogger logger;


        /// <summary>
        /// The detection output.
        /// </summary>
        private Emby.Media.Model.DiagnosticsModel.CodecDetectionOutput detectionOutput;

        /// <summary>
        /// The FFMPEG manager.
        /// </summary>
        private readonly IFfmpegManager ffmpegManager;

        /// <summary>
        /// The application host.
        /// </summary>
        private readonly IApplicationHost applicationHost;

        /// <summary>
        /// Initializes a new instance of the <see cref="QuickSyncCodecProvider"/> class.
        /// </summary>
        /// <param name="logManager">The log manager.</param>
        /// <param name="ffmpegManager">The FFMPEG manager.</param>
        /// <param name="applicationHost">The application host.</param>
        public QuickSyncCodecProvider(ILogManager logManager, IFfmpegManager ffmpegManager, IApplicationHost applicationHost)
        {
            logger = logManager.GetLogger(nameof(QuickSyncCodecProvider));
            this.ffmpegManager = ffmpegManager;
            this.applicationHost = applicationHost;
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>The version.</value>
        public static int Version { get { return 1; } }

        /// <summary>
        /// Gets the detection output.
        /// </summary>
        /// <value>The detection output.</value>
        public Emby.Media.Model.DiagnosticsModel.CodecDetectionOutput DetectionOutput => detectionOutput;

        /// <summary>
        /// Determines whether this instance is applicable.
        /// </summary>
        /// <returns><c>true</c> if this instance is applicable; otherwise, <c>false</c>.</returns>
        public bool IsApplicable()
        {
            // An empty detect path rules this provider out on every OS.
            if (!string.IsNullOrEmpty(ffmpegManager.FfmpegConfiguration.DetectPath))
            {
                // On Windows this provider applies only when D3D9 variants are shown; the D3D11
                // provider has its own check. Any OS other than Windows or Linux gets false.
                switch (applicationHost.Resolve<IEnvironmentInfo>().OperatingSystem)
                {
                    case OperatingSystem.Windows:
                        return ffmpegManager.FfmpegConfiguration.ShowD3D9CodecVariants;
                    case OperatingSystem.Linux:
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the codec list.
        /// </summary>
        /// <returns>List&lt;ICodecBase&gt;.</returns>
        public async Task<List<ICodecBase>> GetCodecList()
        {
            // Never throws. Any exception is logged and an empty list is returned. An empty list
            // is also returned when qsv is absent or detection yields no result.
            logger.Debug("Start GetCodecList()");
            try
            {
                var ffCaps = ffmpegManager.FfmpegCapabilities;
                if (ffCaps.HardwareAccelerations.ContainsKey("qsv"))
                {
                    var environmentInfo = applicationHost.Resolve<IEnvironmentInfo>();
                    var detectRunner = new Emby.Codecs.Common.DetectRunner(logger, applicationHost);
                    // Uses a 10000 timeout and false for the third argument; the D3D11 provider
                    // passes true here and to its QsvDetector.
                    DetectResult detectResult = await detectRunner.RunDetectProcess(Emby.Codecs.Common.DetectionType.QsvEncDec, 10000, false, default).ConfigureAwait(false);
                    var processResult = detectRunner.ProcessResult;
                    // Stored before detectResult is checked, so process output is kept even when
                    // detection fails. It stays null when qsv is missing or an exception comes
                    // first. processResult may be null, hence the null-conditional reads.
                    detectionOutput = new Emby.Media.Model.DiagnosticsModel.CodecDetectionOutput(nameof(QuickSyncCodecProvider),
                                        processResult?.StandardError, processResult?.StandardOutput, processResult?.ExitCode);
                    if (detectResult != null)
                    {
                        var codecList = new List<Emby.Server.MediaEncoding.Codecs.CodecBase>();
                        // The detector fills codecList in place and is disposed before the list is
                        // read.
                        using (var pluginDetector = new Emby.Codecs.QuickSync.Detection.QsvDetector(logger, environmentInfo, codecList, false))
                        {
                            pluginDetector.DoCodecs(detectResult);
                        }
                        var @base = new List<ICodecBase>();
                        // Keeps only codecs whose FrameworkCodec this ffmpeg build lists for the
                        // matching direction. An encoder missing from VideoEncoders is dropped,
                        // and so is any other direction.
                        foreach (var item in codecList)
                        {
                            switch (item.Direction)
                            {
                                case Media.Model.Enums.CodecDirections.Decoder:
                                    if (ffCaps.VideoDecoders.ContainsKey(item.FrameworkCodec))
                                    {
                                        @base.Add(item);
                                    }
                                    break;
                                case Media.Model.Enums.CodecDirections.Encoder:
                                    if (ffCaps.VideoEncoders.ContainsKey(item.FrameworkCodec))
                                    {
                                        @base.Add(item);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        return @base;
                    }
                }
                else
                {
                    logger.Debug("ffmpeg does not have 'qsv' support.");
                }
            }
            catch (System.Exception ex)
            {
                logger.ErrorException("Error in GetCodecList", ex);
            }
            // Reached only on the paths that return an empty list; a successful detection returns
            // earlier.
            logger.Debug("End GetCodecList()");
            return new List<ICodecBase>();
        }


    }

    /// <summary>
    /// Class QuickSyncDx11CodecProvider.
    /// Implements the <see cref="ICodecProvider" />
    /// </summary>
    /// <seealso cref="ICodecProvider" />
    public class QuickSyncDx11CodecProvider : ICodecProvider, IHasDetectionOutput
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// The detection output.
        /// </summary>
        private Emby.Media.Model.DiagnosticsModel.CodecDetectionOutput detectionOutput;
        /// <summary>
        /// The FFMPEG manager
        /// </summary>
        private readonly IFfmpegManager ffmpegManager;
        private readonly IApplicationHost applicationHost;

        /// <summary>
        /// Initializes a new instance of the <see cref="QuickSyncDx11CodecProvider" /> class.
        /// </summary>
        /// <param name="logManager">The log manager.</param>
        /// <param name="ffmpegManager">The FFMPEG manager.</param>
        /// <param name="applicationHost">The application host.</param>
        public QuickSyncDx11CodecProvider(ILogManager logManager, IFfmpegManager ffmpegManager, IApplicationHost applicationHost)
        {
            logger = logManager.GetLogger(nameof(QuickSyncDx11CodecProvider));
            this.ffmpegManager = ffmpegManager;
            this.applicationHost = applicationHost;
        }

        /// <summary>
        /// Gets the detection output.
        /// </summary>
        /// <value>The detection output.</value>
        public Emby.Media.Model.DiagnosticsModel.CodecDetectionOutput DetectionOutput => detectionOutput;

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>The version.</value>
        public static int Version { get { return 1; } }

        /// <summary>
        /// Determines whether this instance is applicable.
        /// </summary>
        /// <returns><c>true</c> if this instance is applicable; otherwise, <c>false</c>.</returns>
        public bool IsApplicable()
        {
            // Applies only on Windows, with a detect path set and d3d11va present in ffmpeg.
            return !string.IsNullOrEmpty(ffmpegManager.FfmpegConfiguration.DetectPath) && applicationHost.Resolve<IEnvironmentInfo>().OperatingSystem == OperatingSystem.Windows && ffmpegManager.FfmpegCapabilities.HardwareAccelerations.ContainsKey("d3d11va");
        }

        /// <summary>
        /// Gets the codec list.
        /// </summary>
        /// <returns>List&lt;ICodecBase&gt;.</returns>
        public async Task<List<ICodecBase>> GetCodecList()
        {
            logger.Debug("Start GetCodecList()");
            try
            {
                var ffCaps = ffmpegManager.FfmpegCapabilities;
                // Capabilities are read again here, so both qsv and d3d11va are checked again at
                // listing time.
                if (ffCaps.HardwareAccelerations.ContainsKey("qsv") && ffCaps.HardwareAccelerations.ContainsKey("d3d11va"))
                {
                    var environmentInfo = applicationHost.Resolve<IEnvironmentInfo>();
                    var detectRunner = new Emby.Codecs.Common.DetectRunner(logger, applicationHost);
                    // true selects the D3D11 variant; the same value goes to QsvDetector below.
                    // Otherwise this follows the provider above step for step.
                    DetectResult detectResult = await detectRunner.RunDetectProcess(Emby.Codecs.Common.DetectionType.QsvEncDec, 10000, true, default).ConfigureAwait(false);
                    var processResult = detectRunner.ProcessResult;
                    detectionOutput = new Emby.Media.Model.DiagnosticsModel.CodecDetectionOutput(nameof(QuickSyncDx11CodecProvider),
                                        processResult?.StandardError, processResult?.StandardOutput, processResult?.ExitCode);
                    if (detectResult != null)
                    {
                        var codecList = new List<Emby.Server.MediaEncoding.Codecs.CodecBase>();
                        using (var pluginDetector = new Emby.Codecs.QuickSync.Detection.QsvDetector(logger, environmentInfo, codecList, true))
                        {
                            pluginDetector.DoCodecs(detectResult);
                        }
                        var @base = new List<ICodecBase>();
                        foreach (var item in codecList)
                        {
                            switch (item.Direction)
                            {
                                case Media.Model.Enums.CodecDirections.Decoder:
                                    // Same filter as above: codecs this ffmpeg build does not list
                                    // are dropped.
                                    if (ffCaps.VideoDecoders.ContainsKey(item.FrameworkCodec))
                                    {
                                        @base.Add(item);
                                    }
                                    break;
                                case Media.Model.Enums.CodecDirections.Encoder:
                                    if (ffCaps.VideoEncoders.ContainsKey(item.FrameworkCodec))
                                    {
                                        @base.Add(item);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        return @base;
                    }
                }
                else
                {
                    logger.Debug("ffmpeg does not have 'qsv' support.");
                }
            }
            catch (System.Exception ex)
            {
                logger.ErrorException("Error in GetCodecList", ex);
            }
            logger.Debug("End GetCodecList()");
            return new List<ICodecBase>();
        }


    }


}
