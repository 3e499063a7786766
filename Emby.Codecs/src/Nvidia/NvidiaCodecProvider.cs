/*
 * Supplies NVIDIA hardware codecs to the server. IsApplicable gates the provider on a configured
 * detection path and a Windows or Linux host. GetCodecList first checks that ffmpeg reports a
 * cuvid or cuda acceleration and then runs the external NvEncDec detection. It stores that
 * process's stderr, stdout and exit code as DetectionOutput, and NvidiaDetector turns the result
 * into codec objects. Only codecs whose ffmpeg name ffmpeg itself lists for the same direction are
 * kept, and every failure path ends in an empty list rather than an exception.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Emby.Codecs.Common;
using Emby.Codecs.Common.DetectModel;
using Emby.Codecs.Nvidia.Detection;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.DiagnosticsModel;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using MediaBrowser.Common;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Logging;

namespace Emby.Codecs.Nvidia;

/// <summary>
/// Class NvidiaCodecProvider.
/// </summary>
/// <seealso cref="ICodecProvider" />
public class NvidiaCodecProvider : ICodecProvider, IHasDetectionOutput
{
    private readonly ILogger logger;
    /// <summary>
    /// Stays null until GetCodecList reaches the detection run. Each such call replaces it, so
    /// DetectionOutput reflects the most recent run.
    /// </summary>
    private CodecDetectionOutput detectionOutput;
    private readonly IApplicationHost applicationHost;
    private readonly IFfmpegManager ffmpegManager;

    /// <summary>
    /// Initializes a new instance of the <see cref="NvidiaCodecProvider"/> class.
    /// </summary>
    /// <param name="logManager">The log manager.</param>
    /// <param name="ffmpegManager">The ffmpeg manager.</param>
    /// <param name="applicationHost">The application host.</param>
    public NvidiaCodecProvider(ILogManager logManager, IFfmpegManager ffmpegManager, IApplicationHost applicationHost)
    {
        logger = logManager.GetLogger(nameof(NvidiaCodecProvider));
        this.ffmpegManager = ffmpegManager;
        this.applicationHost = applicationHost;
    }

    /// <summary>
    /// Gets the version.
    /// </summary>
    /// <value>The version.</value>
    public static int Version => 1;

    /// <inheritdoc/>
    public CodecDetectionOutput DetectionOutput => detectionOutput;

    /// <summary>
    /// Determines whether this instance is applicable.
    /// </summary>
    /// <returns><c>true</c> if this instance is applicable; otherwise, <c>false</c>.</returns>
    public bool IsApplicable()
    {
        // Without a detect path the detection process cannot start, so the provider reports itself
        // not applicable whatever the OS.
        if (!string.IsNullOrEmpty(ffmpegManager.FfmpegConfiguration.DetectPath))
        {
            var osType = applicationHost.Resolve<MediaBrowser.Model.System.IEnvironmentInfo>().OperatingSystem;

            if (osType is MediaBrowser.Model.System.OperatingSystem.Windows or MediaBrowser.Model.System.OperatingSystem.Linux)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Gets the codec list.
    /// </summary>
    /// <returns>Task{List{ICodecBase}}.</returns>
    public async Task<List<ICodecBase>> GetCodecList()
    {
        logger.Debug("Start GetCodecList()");
        try
        {
            var ffCaps = ffmpegManager.FfmpegCapabilities;
            // Either key is enough. If neither is present, no detection runs and DetectionOutput
            // keeps its previous value.
            if (ffCaps.HardwareAccelerations.ContainsKey("cuvid") || ffCaps.HardwareAccelerations.ContainsKey("cuda"))
            {
                var runner = new DetectRunner(logger, applicationHost);
                DetectResult detectResult = await runner.RunDetectProcess(DetectionType.NvEncDec, 10000).ConfigureAwait(false);
                // Built before the null check on the result, so process output is kept for
                // diagnostics even when detection yields nothing. A missing ProcessResult gives
                // null fields.
                detectionOutput = new CodecDetectionOutput(nameof(NvidiaCodecProvider),
                    runner.ProcessResult?.StandardError, runner.ProcessResult?.StandardOutput, runner.ProcessResult?.ExitCode);
                if (detectResult is not null)
                {
                    var ret = new List<CodecBase>();
                    // The detector appends codecs to ret while DoCodecs runs and is disposed as
                    // soon as that call returns.
                    using (var detector = new NvidiaDetector(logger, ret))
                    {
                        detector.DoCodecs(detectResult);
                    }

                    List<ICodecBase> iret = new List<ICodecBase>();
                    foreach (var codec in ret)
                    {
                        // Keeps a decoder only if ffmpeg's decoder list has its FrameworkCodec,
                        // and an encoder only against the encoder list. For example, a decoder
                        // whose name appears only among ffmpeg's encoders is dropped, as is any
                        // codec with another direction.
                        if (((codec.Direction == CodecDirections.Decoder) && ffCaps.VideoDecoders.ContainsKey(codec.FrameworkCodec))
                            || ((codec.Direction == CodecDirections.Encoder) && ffCaps.VideoEncoders.ContainsKey(codec.FrameworkCodec)))
                        {
                            iret.Add(codec);
                        }
                    }

                    // This return skips the "End" debug message below.
                    return iret;
                }
            }
            else
            {
                logger.Debug("ffmpeg does not have 'cuvid' support.");
            }
        }
        catch (System.Exception ex)
        {
            // Exceptions are logged and swallowed, so control falls through to the empty result.
            logger.ErrorException("Error in GetCodecList", ex);
        }

        logger.Debug("End GetCodecList()");

        return new List<ICodecBase>();
    }
}
