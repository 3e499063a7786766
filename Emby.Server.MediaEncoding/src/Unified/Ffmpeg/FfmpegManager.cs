/*
 * Keeps the active ffmpeg configuration and detected capabilities, and answers whether codecs can
 * be encoded, extracted, converted or post-processed. SetInitialConfiguration must run first: it
 * loads the stored "ffmpeg" configuration, injects the OS defaults, logs the resolved paths and,
 * on macOS, marks the binaries executable. Initialize then validates ffmpeg once and caches the
 * result; until then the encoder queries return false because FfmpegCapabilities is null. Subtitle
 * decisions re-read subtitle options through the application host on every call, and
 * SupportsSubtitleConversionTo can rewrite the caller's MediaStream. The factory methods build
 * FfRunnerBase instances for ffmpeg or ffdetect.
 */
using Emby.Media.Common.Extensions;
using Emby.Media.Model;
using Emby.Media.Model.DiagnosticsModel;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Configuration.Subtitles;
using Emby.Server.MediaEncoding.Subtitles.Ocr;
using Emby.Server.MediaEncoding.Unified.Ffmpeg.Capabilities;
using MediaBrowser.Common;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Dlna;
using MediaBrowser.Model.Dto;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Extensions;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.System;

namespace Emby.Server.MediaEncoding.Unified.Ffmpeg;

/// <summary>
/// Class for handling ffmpeg.
/// </summary>
public sealed class FfmpegManager : IFfmpegManager, ITranscoderSupport
{
    private readonly ILogger logger;
    private readonly IFileSystem fileSystem;
    private readonly IServerConfigurationManager configurationManager;
    private readonly IApplicationHost applicationHost;
    private readonly IEnvironmentInfo environmentInfo;
    private readonly FfmpegConfigurationDefaults ffmpegConfigDefaults;

    /// <summary>
    /// Source and target codecs that are refused, compared case-insensitively; they are checked
    /// only after the ASS/SSA-to-vtt allowance, so that allowance wins when enabled.
    /// </summary>
    private string[] CantConvertFrom = ["ass", "ssa", "HDMV_TEXT_SUBTITLE"];
    private string[] CantConvertTo = ["ass", "ssa"];

    /// <summary>
    /// Initializes a new instance of the <see cref="FfmpegManager"/> class.
    /// </summary>
    /// <param name="logManager">Instance of <see cref="ILogManager"/> interface.</param>
    /// <param name="fileSystem">Instance of <see cref="IFileSystem"/> interface.</param>
    /// <param name="configurationManager">Instance of the <see cref="IServerConfigurationManager"/> interface.</param>
    /// <param name="applicationHost">Instance of the <see cref="IApplicationHost"/> interface.</param>
    /// <param name="environmentInfo">Instance of the <see cref="IEnvironmentInfo"/> interface.</param>
    /// <param name="ffmpegConfigDefaults">Ffmpeg defaults for the current OS.</param>
    public FfmpegManager(ILogManager logManager, IFileSystem fileSystem, IServerConfigurationManager configurationManager, IApplicationHost applicationHost, IEnvironmentInfo environmentInfo, FfmpegConfigurationDefaults ffmpegConfigDefaults)
    {
        logger = logManager.GetLogger(nameof(FfmpegManager));
        this.fileSystem = fileSystem;
        this.configurationManager = configurationManager;
        this.applicationHost = applicationHost;
        this.environmentInfo = environmentInfo;
        this.ffmpegConfigDefaults = ffmpegConfigDefaults;
    }

    /// <summary>
    /// Gets configuration settings for ffmpeg.
    /// </summary>
    public IFfmpegConfiguration FfmpegConfiguration { get; internal set; }

    /// <summary>
    /// Gets or sets ffmpeg capabilities.
    /// </summary>
    public FfmpegCapabilities FfmpegCapabilities { get; set; }

    /// <inheritdoc />
    public void SetInitialConfiguration()
    {
        var ffmpegConfig = configurationManager.GetConfiguration<FfmpegConfiguration>("ffmpeg");
        // SetDefaults replaces the stored object's defaults, so EncoderPath, ProbePath and
        // DetectPath fall back to these injected OS paths whenever no custom path is enabled; the
        // two flags drive which UI sections are visible.
        ffmpegConfig.SetDefaults(ffmpegConfigDefaults, environmentInfo.OperatingSystem == MediaBrowser.Model.System.OperatingSystem.Linux, environmentInfo.OperatingSystem == MediaBrowser.Model.System.OperatingSystem.Windows);
        FfmpegConfiguration = ffmpegConfig;
        var ffConf = FfmpegConfiguration;
        LogPaths(ffConf);

        // Only on macOS with a resolved encoder path; the probe path is passed without its own
        // empty check, while the detect path is optional and skipped when empty.
        if (!string.IsNullOrEmpty(ffConf.EncoderPath) && environmentInfo.OperatingSystem == MediaBrowser.Model.System.OperatingSystem.OSX)
        {
            SetExecutable(ffConf.EncoderPath);
            SetExecutable(ffConf.ProbePath);
            if (!string.IsNullOrEmpty(ffConf.DetectPath))
            {
                SetExecutable(ffConf.DetectPath);
            }
        }
    }

    /// <summary>
    /// Validates ffmpeg and determines its capabilities if not done yet.
    /// </summary>
    /// <returns>A task.</returns>
    internal async Task Initialize()
    {
        // Validation runs only while FfmpegCapabilities is null, so later calls reuse the first
        // result; it uses CancellationToken.None and cannot be cancelled.
        if (FfmpegCapabilities is null)
        {
            var ffmpegValidator = new FfmpegValidator(logger, fileSystem, configurationManager.ApplicationPaths, applicationHost);
            var capabilities = await ffmpegValidator.Validate(CancellationToken.None).ConfigureAwait(false);
            FfmpegCapabilities = capabilities;
        }
    }

    /// <inheritdoc />
    public bool CanEncodeToAudioCodec(ReadOnlySpan<char> codec)
    {
        // Maps request names to ffmpeg encoder names before the lookup, e.g. "mp3" becomes
        // "libmp3lame"; the switch is case-sensitive, so "MP3" is looked up unchanged.
        string encoderName = codec.ToString();
        switch (encoderName)
        {
            case "opus":
                encoderName = "libopus";
                break;
            case "mp3":
                encoderName = "libmp3lame";
                break;
        }

        // Yields false rather than throwing when capabilities or the encoder table are missing.
        return FfmpegCapabilities?.AudioEncoders?.ContainsKey(encoderName) ?? false;
    }

    /// <inheritdoc />
    public bool CanEncodeToSubtitleCodec(ReadOnlySpan<char> codec)
    {
        return FfmpegCapabilities?.SubtitleEncoders?.ContainsKey(codec.ToString()) ?? false;
    }

    /// <inheritdoc />
    public bool CanExtractSubtitles(string codec, EncodingContext encodingContext)
    {
        // PGS is always refused, Static context always allowed, and any other context depends on
        // the EnableSubtitleExtraction encoding option.
        var subType = codec.EnumFromStringOrAlias<SubtitleMediaTypes>();
        if (subType == SubtitleMediaTypes.hdmv_pgs_subtitle) // can't extract PGS
        {
            return false;
        }

        if (encodingContext == EncodingContext.Static)
        {
            return true;
        }

        return configurationManager.GetEncodingOptions().EnableSubtitleExtraction;
    }

    /// <inheritdoc />
    public bool SupportsSubtitleConversionTo(MediaSourceInfo mediaSource, MediaStream mediaStream, ReadOnlySpan<char> toCodec, EncodingContext context, SubtitleDeliveryMethod deliveryMethod)
    {
        var subOptions = applicationHost.Resolve<IEncodingSubtitleOptionsManager>().GetSubtitleOptions();

        // Image subtitles bound for vtt may go through OCR when it is enabled, burn-in is not
        // forced and the OCR check passes; its messages go to a NullLogger and are discarded.
        if (!mediaStream.IsTextSubtitleStream)
        {
            if (toCodec.ToString().EqualsIgnoreCase("vtt"))
            {
                // Allow OCR Process to occur for image types going to text
                var sub = subOptions.SubtitleOptionsOcr;
                var burn = applicationHost.Resolve<IEncodingDiagnosticOptionsManager>().GetEncodingDiagnosticOptions();
                if (sub.EnableOcrConversion && !burn.TranscodingOptions.ForceSubtitleBurnIn)
                {
                    var ocr = (SubtitleOcrDataManager)applicationHost.Resolve<ISubtitleOcrDataManager>();
                    var log = new ValidationLog(new NullLogger());
                    if (ocr.CheckCanConvertViaOcr(mediaStream.AsSubtitleStream(), sub, out var _, log))
                    {
                        // In Streaming context the caller's stream is rewritten in place to the
                        // target codec with Extradata "ocr", so later steps treat it as text.
                        if (context == EncodingContext.Streaming)
                        {
                            mediaStream.Codec = toCodec.ToString();
                            mediaStream.Extradata = "ocr";
                        }

                        return true;
                    }
                }
            }
        }

        string codec = mediaStream.Codec;

        // Without OCR, image subtitles pass only as pgssub to sup; for example pgssub to vtt with
        // OCR disabled returns false here.
        if (!mediaStream.IsTextSubtitleStream)
        {
            if (codec.EqualsIgnoreCase("pgssub"))
            {
                if (toCodec.ToString().EqualsIgnoreCase("sup"))
                {
                    return true;
                }
            }

            return false;
        }

        if (string.IsNullOrEmpty(codec))
        {
            return false;
        }

        // With AllowAssToText and a known runtime, ASS/SSA to vtt is accepted and the stream's
        // codec is set to "vtt"; otherwise CantConvertFrom below would reject these codecs.
        if (subOptions.AllowAssToText)
        {
            if (mediaSource.RunTimeTicks.HasValue)
            {
                if (codec.EqualsIgnoreCase("ass") || codec.EqualsIgnoreCase("ssa"))
                {
                    if (toCodec.ToString().EqualsIgnoreCase("vtt"))
                    {
                        mediaStream.Codec = "vtt";
                        return true;
                    }
                }
            }
        }

        if (CantConvertFrom.Contains(codec, StringComparer.OrdinalIgnoreCase))
        {
            return false;
        }

        if (CantConvertTo.Contains(toCodec.ToString(), StringComparer.OrdinalIgnoreCase))
        {
            return false;
        }

        // Closed captions pass only with a known runtime and a delivery method other than External
        // or Embed, such as burning in during encoding.
        if (mediaStream.IsClosedCaptions)
        {
            // can't extract closed captions if we don't know the length
            if (!mediaSource.RunTimeTicks.HasValue)
            {
                return false;
            }

            // Can't burn it in without global knowledge
            if (context == EncodingContext.Streaming && deliveryMethod == SubtitleDeliveryMethod.External)
            {
                return false;
            }

            if (deliveryMethod == SubtitleDeliveryMethod.External)
            {
                return false;
            }

            if (deliveryMethod == SubtitleDeliveryMethod.Embed)
            {
                return false;
            }
        }

        return true;
    }

    /// <inheritdoc />
    public bool RequiresSubtitleProcessing(MediaSourceInfo mediaSource, MediaStream mediaStream, EncodingContext context, SubtitleDeliveryMethod deliveryMethod)
    {
        var subOptions = applicationHost.Resolve<IEncodingSubtitleOptionsManager>().GetSubtitleOptions();
        var contentOpts = subOptions.SubtitleOptionsContent;
        // True only when a content option (speaker names, text modification or censoring) is on
        // and the stream is text, closed captions, or OCR conversion is enabled, which admits
        // image streams too; context and delivery method do not affect the result.
        if (contentOpts.EnableSpeakerName || contentOpts.EnableTextMod1 || contentOpts.EnableCensoring)
        {
            if (mediaStream.IsTextSubtitleStream || mediaStream.IsClosedCaptions || subOptions.SubtitleOptionsOcr.EnableOcrConversion)
            {
                return true;
            }
        }

        return false;
    }

    private void LogPaths(IFfmpegConfiguration ffConfig)
    {
        // A null path is logged as "not found"; an empty string is logged as empty.
        logger.Info("FFMpeg: {0}", ffConfig.EncoderPath ?? "not found");
        logger.Info("FFProbe: {0}", ffConfig.ProbePath ?? "not found");
        logger.Info("FFDetect: {0}", ffConfig.DetectPath ?? "not found");
    }

    /// <summary>
    /// Failures are logged and swallowed so a missing or unwritable binary does not stop
    /// configuration.
    /// </summary>
    private void SetExecutable(string path)
    {
        try
        {
            fileSystem.SetExecutable(path);
        }
        catch (Exception ex)
        {
            logger.ErrorException("Error setting {0} executable", ex, path);
        }
    }

    /// <inheritdoc />
    public IFfmpegRunner CreateFfMpegRunner(string name, string? logFilePath)
    {
        // The log file path may be null for ffmpeg runners; both factories pass the shared logger
        // and host and differ only in the run type.
        return new FfRunnerBase(name, logFilePath, logger, applicationHost, FfRunType.Ffmpeg, false);
    }

    /// <inheritdoc />
    public IFfmpegRunner CreateFfDetectRunner(string name, string logFilePath)
    {
        return new FfRunnerBase(name, logFilePath, logger, applicationHost, FfRunType.Ffdetect, false);
    }
}
