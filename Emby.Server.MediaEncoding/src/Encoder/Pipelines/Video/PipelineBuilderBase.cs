using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using MediaBrowser.Common;
using MediaBrowser.Controller;
using MediaBrowser.Controller.MediaEncoding;
using Emby.Ffmpeg.Lib.SubtitleFilters;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Containers;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Input;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Media.Common.Extensions;
using static Emby.Media.Model.DiagnosticsModel.FfmpegCapabilities;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Streams;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Configuration.ToneMapping;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Server.MediaEncoding.Encoder.Demands.SubtitleProcessing;
using Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing;
using Emby.Server.MediaEncoding.Encoder.Pipelines.FilterBuilder;
using Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo;
using Emby.Server.MediaEncoding.Encoder.Pipelines.ProcessingSteps;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles.Filters;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video;

/// <summary>
/// Base video pipeline builder.
/// </summary>
public abstract class PipelineBuilderBase : IPipelineBuilder
{
    private readonly IServerApplicationHost applicationHost;

    /// <summary>
    /// Initializes a new instance of the <see cref="PipelineBuilderBase"/> class.
    /// </summary>
    /// <param name="ffmpegManager">Ffmpeg manager to assign.</param>
    /// <param name="log">Validation logger to assign.</param>
    /// <param name="toneMapOptions">Tonemap options to assign.</param>
    /// <param name="diagnosticOptions">Diagnostic options to assign.</param>
    /// <param name="applicationHost">The application host.</param>
    protected PipelineBuilderBase(
        IFfmpegManager ffmpegManager,
        ValidationLog log,
        ToneMapOptions toneMapOptions,
        EncodingDiagnosticOptions diagnosticOptions,
        IServerApplicationHost applicationHost)
    {
        Log = log;
        ToneMapOptions = toneMapOptions;
        FfmpegManager = ffmpegManager;
        DiagnosticOptions = diagnosticOptions;
        this.applicationHost = applicationHost;
    }

    /// <summary>
    /// Gets the ffmpeg manager.
    /// </summary>
    protected IFfmpegManager FfmpegManager { get; }

    /// <summary>
    /// Gets the validation logger.
    /// </summary>
    protected ValidationLog Log { get; }

    /// <summary>
    /// Gets the Tonemap options.
    /// </summary>
    public ToneMapOptions ToneMapOptions { get; }

    /// <summary>
    /// Gets the prepared closed caption source.
    /// </summary>
    public ClosedCaptionSource ClosedCaptionSource { get; private set; }

    /// <summary>
    /// Gets the encoding diagnostic options.
    /// </summary>
    protected EncodingDiagnosticOptions DiagnosticOptions { get; }

    /// <inheritdoc />
    public void SetupVideoPipeline(DemandsList demands, FfmpegCommand command, ConfiguredVideoDecoder videoDecoder, ConfiguredVideoEncoder videoEncoder)
    {
        // Codecs are set up before any filter builder exists, so SetupVideoCodecs receives null
        // here and must not use the builder.
        ProcessingPlan processingPlan = SetupVideoCodecs(demands, command, videoDecoder, videoEncoder, null);
        StateTrackingFilterBuilder filterBuilder = new StateTrackingFilterBuilder(
            videoDecoder.Codec,
            (InputStreamVideo)command.Output0.Video0.InputStream,
            command,
            Log);
        // Must run before SetupVideoProcessing. It may remove the burn-in or closed caption demand
        // when splitcc is missing, and it appends the splitter whose ClosedCaptionSource the text
        // subtitle source reads later.
        CheckSetupClosedCaptions(demands, filterBuilder);
        SetupVideoProcessing(processingPlan, demands, command, videoDecoder, videoEncoder, filterBuilder);
    }

    /// <summary>
    /// Gets the ProcessingOrder for processing steps.
    /// </summary>
    protected abstract Type[] ProcessingOrder { get; }

    /// <summary>
    /// Configure Video codec.
    /// </summary>
    /// <param name="demands">Pipeline demands.</param>
    /// <param name="command">Target command.</param>
    /// <param name="videoDecoder">Configured video decoder.</param>
    /// <param name="videoEncoder">Configured video encoder.</param>
    /// <param name="filterBuilder">Filter builder.</param>
    /// <returns>Processing plan.</returns>
    public abstract ProcessingPlan SetupVideoCodecs(
        DemandsList demands,
        FfmpegCommand command,
        ConfiguredVideoDecoder videoDecoder,
        ConfiguredVideoEncoder videoEncoder,
        StateTrackingFilterBuilder filterBuilder);

    /// <summary>
    /// Setup video processing steps.
    /// </summary>
    /// <param name="processingPlan">Processing plan.</param>
    /// <param name="demands">Pipeline demand.</param>
    /// <param name="command">FFmpeg command.</param>
    /// <param name="videoDecoder">Configured video decoder.</param>
    /// <param name="videoEncoder">Configured video encoder.</param>
    /// <param name="filterBuilder">Filter builder.</param>
    public abstract void SetupVideoProcessing(
        ProcessingPlan processingPlan,
        DemandsList demands,
        FfmpegCommand command,
        ConfiguredVideoDecoder videoDecoder,
        ConfiguredVideoEncoder videoEncoder,
        StateTrackingFilterBuilder filterBuilder);

    /// <summary>
    /// Make sure the filter chain is in a software context.
    /// </summary>
    /// <param name="filterBuilder">Filter chain being configured.</param>
    protected abstract void EnsureSoftwareContext(StateTrackingFilterBuilder filterBuilder);

    /// <summary>
    /// Make sure the filter chain is in a hardware context.
    /// </summary>
    /// <param name="filterBuilder">Filter chain being configured.</param>
    protected abstract void EnsureHardwareContext(StateTrackingFilterBuilder filterBuilder);

    /// <summary>
    /// Check the requirements of the pipeline.
    /// </summary>
    /// <param name="videoEncoder">Configured video encoder.</param>
    protected abstract void CheckRequirements(ConfiguredVideoEncoder videoEncoder);

    /// <summary>
    /// Check whether the input step can be done in hardware.
    /// </summary>
    /// <param name="inputStep">Input processing step.</param>
    /// <param name="videoEncoder">Selected video encoder.</param>
    /// <param name="videoDecoder">Selected video decoder.</param>
    protected abstract void CheckInputStep(ProcessingStep inputStep, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder);

    /// <summary>
    /// Check whether a processing demand is supported.
    /// </summary>
    /// <param name="demand">Processing demand.</param>
    /// <param name="videoEncoder">Selected video encoder.</param>
    /// <param name="videoDecoder">Selected video decoder.</param>
    /// <returns>True if the demand is supported.</returns>
    protected abstract bool SupportsProcessing(VideoProcessingDemandBase demand, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder);

    /// <summary>
    /// Check whether a processing step can be done in hardware.
    /// </summary>
    /// <param name="step">Processing step.</param>
    /// <param name="demand">Processing demand.</param>
    /// <param name="videoEncoder">Selected video encoder.</param>
    /// <param name="videoDecoder">Selected video decoder.</param>
    /// <returns>True if the step can be done in hardware.</returns>
    protected abstract bool SupportsProcessingInHardware(ProcessingStep step, VideoProcessingDemandBase demand, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder);

    /// <summary>
    /// Configure processing plan.
    /// </summary>
    /// <param name="processingPlan">Processing plan.</param>
    /// <param name="deviceCapabilities">Device capabilities.</param>
    protected virtual void ConfigureProcessingPlan(ProcessingPlan processingPlan, ICodecDeviceCapabilities deviceCapabilities)
    {
        // Decides whether processing starts on the device. It then marks the longest run of
        // hardware-capable steps from the front, and separately from the back. Hardware steps
        // therefore always form a contiguous prefix and/or suffix of ProcessingSteps, and
        // everything between them stays in software.
        bool isInputCapableHw = processingPlan.InputStep.CanDoInHardware;
        bool containsSoftwareProcessing = processingPlan.ContainsSoftwareProcessing;
        bool haveHwProcessingBeforeSoftwareProcessing = processingPlan.HaveHwProcessingBeforeSoftwareProcessing;
        bool doHardwareProcessing = false;

        if (!containsSoftwareProcessing && isInputCapableHw)
        {
            doHardwareProcessing = true;
        }

        // Software-decoded frames can still feed an all-hardware chain, but only if they can be
        // uploaded and a device can be created without a hardware decoder to derive it from.
        if (!containsSoftwareProcessing && !isInputCapableHw && deviceCapabilities.SupportsHwUpload &&
            deviceCapabilities.SupportsStandaloneDeviceInit)
        {
            doHardwareProcessing = true;
        }

        if (containsSoftwareProcessing && !isInputCapableHw)
        {
            doHardwareProcessing = false;
        }

        // With a mixed chain and a hardware decoder, the front stays on the device only if at
        // least one hardware step comes before the first software step; otherwise frames would
        // leave the device at once.
        if (containsSoftwareProcessing && isInputCapableHw)
        {
            doHardwareProcessing = haveHwProcessingBeforeSoftwareProcessing;
        }

        // This guard is needed because the upload case above sets doHardwareProcessing while the
        // input step itself cannot run in hardware. In that case the input step stays in software
        // and frames are uploaded afterwards.
        if (processingPlan.InputStep.CanDoInHardware && doHardwareProcessing)
        {
            processingPlan.InputStep.WillDoInHardware = true;
        }

        if (doHardwareProcessing)
        {
            // Stops at the first step that cannot run on the device. Example: with steps
            // deinterlace(hw), scale(hw), burn-in(sw), color(hw), only deinterlace and scale are
            // marked here.
            foreach (ProcessingStep processingStep in processingPlan.ProcessingSteps)
            {
                if (!processingStep.CanDoInHardware)
                {
                    break;
                }

                processingStep.WillDoInHardware = true;
            }
        }

        if (processingPlan.OutputStep.CanDoInHardware && deviceCapabilities.SupportsHwUpload)
        {
            // revert to software encoding if we cannot map to device memory
            if (deviceCapabilities.SupportsStandaloneDeviceInit || processingPlan.InputStep.WillDoInHardware)
            {
                // Walks back from the output so that the steps after the last software step run on
                // the encoder's device after an upload; in the example above this marks color. The
                // device must come from standalone init or from a hardware input step.
                for (int i = processingPlan.ProcessingSteps.Count - 1; i >= 0; i--)
                {
                    ProcessingStep processingStep = processingPlan.ProcessingSteps[i];
                    if (!processingStep.CanDoInHardware)
                    {
                        break;
                    }

                    processingStep.WillDoInHardware = true;
                }
            }
        }
    }

    /// <summary>
    /// Check if we should disable subtitle filtering due to incompatibility.
    /// </summary>
    /// <param name="videoProcessingDemand">Video burn-in demand.</param>
    /// <returns>Subtitle filtering setting.</returns>
    protected bool DisableSubtitleFiltering(VideoProcessingDemandBase videoProcessingDemand)
    {
        // Returns true only when the diagnostic option is set, and then for every demand except a
        // burn-in that carries closed captions.
        if (DiagnosticOptions.TranscodingOptions.DisableSubtitleFiltering)
        {
            // allow closed captions through the unsafe setting
            if (videoProcessingDemand is SubtitleBurnInDemand burnInDemand &&
                burnInDemand.ClosedCaptionType != ClosedCaptionType.None)
            {
                return false;
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Create decoder and encoder processing steps.
    /// </summary>
    /// <param name="demands">Pipeline demands.</param>
    /// <param name="videoDecoder">Video decoder to use.</param>
    /// <param name="videoEncoder">Video encoder to use.</param>
    /// <param name="processingOrder">Order of processing steps.</param>
    /// <returns>Complete processing plan for the video pipeline.</returns>
    protected virtual ProcessingPlan CreateProcessingPlan(DemandsList demands, VideoDecoderBase videoDecoder, VideoEncoderBase videoEncoder, IList<Type> processingOrder)
    {
        // The plan's order follows these Add calls: decoder, input, processing steps in
        // ProcessingOrder, output, encoder.
        ProcessingPlan processingPlan = new();
        ProcessingStepDecoder decoderStep = new(videoDecoder);
        processingPlan.Add(decoderStep);

        ProcessingStep inputStep = new(demands.Get<VideoInputDemand>());
        processingPlan.Add(inputStep);

        // A software decoder leaves frames in system memory, so the input step can never be
        // hardware in that case.
        if (!decoderStep.CanDoInHardware)
        {
            inputStep.CanDoInHardware = false;
            inputStep.Reason = "Not a hardware decoder";
        }
        else
        {
            CheckInputStep(inputStep, videoEncoder, videoDecoder);
        }

        // Types in ProcessingOrder without a matching demand are skipped, and so are demands that
        // are not video processing demands. Demands whose type is not listed never become steps.
        foreach (Type demandType in processingOrder)
        {
            if (demands.TryGetValue(demandType, out TranscodingDemandBase demand))
            {
                if (demand is VideoProcessingDemandBase videoDemand)
                {
                    ProcessingStep processingStep = CreateProcessingStep(videoDemand, videoEncoder, videoDecoder);
                    if (processingStep is null)
                    {
                        Log.AddWarning("{0}: PipelineBuilder does not support '{0}' processing.", demand);
                    }
                    else
                    {
                        processingPlan.Add(processingStep);
                    }
                }
            }
        }

        ProcessingStep outputStep = new(demands.Get<VideoOutputDemand>());
        processingPlan.Add(outputStep);
        if (!videoEncoder.IsHardwareCodec)
        {
            outputStep.CanDoInHardware = false;
            outputStep.Reason = "Not a hardware encoder";
        }
        else
        {
            // With a hardware encoder, the output step is settled here and ConfigureProcessingPlan
            // does not change it.
            outputStep.CanDoInHardware = true;
            outputStep.WillDoInHardware = true;
            outputStep.Reason = "Hardware encoder";
        }

        ProcessingStepEncoder encoderStep = new(videoEncoder);
        processingPlan.Add(encoderStep);

        return processingPlan;
    }

    /// <summary>
    /// Gets a processing step for a specific demand.
    /// </summary>
    /// <param name="demand">Processing demand.</param>
    /// <param name="videoEncoder">Selected video encoder.</param>
    /// <param name="videoDecoder">Selected video decoder.</param>
    /// <returns>Processing pipeline to fulfill the demand.</returns>
    protected ProcessingStep CreateProcessingStep(VideoProcessingDemandBase demand, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
    {
        // Returning null drops the demand from the plan; the caller only logs a warning.
        if (demand is ScalingDemand && DiagnosticOptions.TranscodingOptions.DisableScaling)
        {
            Log.AddWarning("Scaling is disabled due to diagnostic option");
            return null;
        }

        if (!SupportsProcessing(demand, videoEncoder, videoDecoder))
        {
            Log.AddWarning("{0} is not supported in this processing context", demand);
            return null;
        }

        ProcessingStep processingStep = new(demand);
        // CanDoInHardware only says hardware is possible; WillDoInHardware is decided later, in
        // ConfigureProcessingPlan.
        processingStep.CanDoInHardware = SupportsProcessingInHardware(processingStep, demand, videoEncoder, videoDecoder);
        return processingStep;
    }

    /// <summary>
    /// Create a graphical subtitle filter chain with all the processing steps.
    /// </summary>
    /// <param name="command">FfMpeg command being configured.</param>
    /// <param name="subtitleOverlayDemand">Subtitle overlay demand.</param>
    /// <param name="overlaySize">Subtitle overlay size.</param>
    /// <param name="preferFixedScaling">Prefer fixed scaling.</param>
    /// <param name="useSubScale">If we should use subscaling for resize.</param>
    /// <param name="addSub2Video">If we should add a sub2video as well.</param>
    /// <returns>Graphical subtitle stream steps.</returns>
    protected virtual SubtitleFilterBuilder CreateGraphicSubtitleChain(FfmpegCommand command, SubtitleOverlayDemand subtitleOverlayDemand, Resolution? overlaySize, bool preferFixedScaling, bool useSubScale, bool addSub2Video)
    {
        var subSource = CreateGraphicSubtitleStreamSource(command, subtitleOverlayDemand, useSubScale);
        SubtitleFilterBuilder subtitleFilterBuilder = new(subSource, command, Log);

        Resolution? subScalingResolution = overlaySize;

        string fixedWidthExpression = null;
        string fixedHeightExpression = null;
        // When no overlay size is known, both expressions stay null and the plain scaling branch
        // below adds no scale filter.
        if (subScalingResolution.HasValue)
        {
            // Example: a canvas of 720x576 that compares smaller than an overlay of 1920x1080
            // gives "-2" and "1080". FFmpeg's -2 keeps the aspect ratio and rounds the width to an
            // even number.
            if (subtitleOverlayDemand.InputStreamCanvasSize.HasValue &&
                subtitleOverlayDemand.InputStreamCanvasSize.Value < subScalingResolution.Value)
            {
                // resize only with given height (dynamic -2 width) if canvas size is smaller than output resolution
                fixedWidthExpression = (-2).ToString("D", CultureInfo.InvariantCulture);
                fixedHeightExpression = subScalingResolution.Value.Height.ToString("D", CultureInfo.InvariantCulture);
            }
            else if (subtitleOverlayDemand.InputStreamCanvasSize.HasValue && !preferFixedScaling)
            {
                // scale to display resolution with prefer aspect and dynamic height
                fixedWidthExpression = subScalingResolution.Value.Width.ToString("D", CultureInfo.InvariantCulture);
                fixedHeightExpression = (-2).ToString("D", CultureInfo.InvariantCulture);
            }
            else
            {
                // scale perfectly
                fixedWidthExpression = subScalingResolution.Value.Width.ToString("D", CultureInfo.InvariantCulture);
                fixedHeightExpression = subScalingResolution.Value.Height.ToString("D", CultureInfo.InvariantCulture);
            }
        }

        // On the subscale path, subscale is only added when the target size is known, but subfeed
        // is always appended, followed by graphicsub2video when requested.
        if (useSubScale)
        {
            if (subScalingResolution.HasValue)
            {
                subscale subScale = new();

                // If we know the desired sizes we can pick the right arrangement for PGS and DVBSUB
                subScale.width = subScalingResolution.HasValue ? subScalingResolution.Value.Width.ToString(CultureInfo.InvariantCulture) : null;
                subScale.height = subScalingResolution.HasValue ? subScalingResolution.Value.Height.ToString(CultureInfo.InvariantCulture) : null;
                subScale.scale_mode = subscale.scale_modeEnum.uniform;
                subScale.margin_v = 20.ToString("D", CultureInfo.InvariantCulture); // Move it up a bit, until we know a better way of knowing the desirable distance
                subScale.num_colors = 16;
                subScale.arrange_v = subscale.arrange_vEnum.margin_no_scale;

                // When the target matches the canvas on one axis, Pad mode keeps that axis 1:1 and
                // only arranges along the other. An equal width pins the subtitles upwards, and an
                // equal height pins them left.
                if (subtitleOverlayDemand.InputStreamCanvasSize.HasValue)
                {
                    // scale perfectly on width
                    if (subScalingResolution.Value.Width == subtitleOverlayDemand.InputStreamCanvasSize.Value.Width)
                    {
                        subScale.scale_mode = subscale.scale_modeEnum.uniform_no_reposition;
                        subScale.arrange_v = subscale.arrange_vEnum.margin_no_scale;
                    }
                    else if (subScalingResolution.Value.Height == subtitleOverlayDemand.InputStreamCanvasSize.Value.Height)
                    {
                        subScale.scale_mode = subscale.scale_modeEnum.uniform_no_reposition;
                        subScale.arrange_h = subscale.arrange_hEnum.margin_no_scale;
                    }
                }

                subtitleFilterBuilder.Append(subScale);
            }

            subtitleFilterBuilder.Append(new subfeed());
            if (addSub2Video)
            {
                subtitleFilterBuilder.Append(new graphicsub2video());
            }
        }
        else
        {
            // Both expressions are set by the same branch above, so either both are present or
            // neither is.
            if (fixedWidthExpression.IsNotEmpty() && fixedHeightExpression.IsNotEmpty())
            {
                scale subScale = new()
                {
                    width = fixedWidthExpression,
                    height = fixedHeightExpression
                };

                subtitleFilterBuilder.Append(subScale);

                // Set reference dimensions in case height or width is relative (-1, -2 or prefix "-")
                if (fixedWidthExpression.StartsWith("-", StringComparison.OrdinalIgnoreCase) || fixedHeightExpression.StartsWith("-", StringComparison.OrdinalIgnoreCase))
                {
                    subScale.force_original_aspect_ratio = scale.force_original_aspect_ratioEnum.decrease;
                }
            }
        }

        return subtitleFilterBuilder;
    }

    private bool IsSubtitleCanvasSizeRequired(FfmpegCommand command)
    {
        // With subtitle filtering enabled a canvas size is always required. With it disabled,
        // interlaced video in the first input still requires one; otherwise the overridable hook
        // decides, and it returns true in this class.
        if (!DiagnosticOptions.TranscodingOptions.DisableSubtitleFiltering)
        {
            return true;
        }

        InputFile inputFile = command.Input0;
        if (inputFile is not null)
        {
            foreach (InputStreamVideo inputStreamVideo in inputFile.VideoStreams)
            {
                if (inputStreamVideo.Stream.IsInterlaced)
                {
                    return true;
                }
            }
        }

        return IsSubtitleCanvasSizeRequiredInternal(command);
    }

    /// <summary>
    /// This function allows it to be overridden, so it can return true to fix or improve subtitles.
    /// </summary>
    /// <param name="command">FfMpeg command being configured.</param>
    /// <returns>If set true, <see cref="GetDefaultCanvasSize"/> will be used if no canvas size was set in the subtitle.</returns>
    protected virtual bool IsSubtitleCanvasSizeRequiredInternal(FfmpegCommand command)
    {
        return true;
    }

    private static string GetDefaultCanvasSize(Resolution videoSize, InputStreamSubtitle subSource)
    {
        // Default to the video size if no special logic is needed
        Resolution resolutionToReturn = videoSize;
        if (subSource.Stream is not null)
        {
            if (subSource.Stream.SubtitleCodec == SubtitleMediaTypes.hdmv_pgs_subtitle)
            {
                // Blu-ray pgs subtitles are for 1920x1080 resolution and don't render correctly
                // in 4k they will be correctly scaled if we set the canvas_size to 1920x1080 regardless of
                // the video size
                if (videoSize.Width > 3000)
                {
                    // 1920 / (16/9) = 1080, so any video wider than 3000 pixels gets the canvas
                    // "1920:1080". A width of exactly 3000 keeps the video size.
                    double aspectRatio = 16;
                    aspectRatio /= 9; // 16:9 aspect ratio
                    double hdWidth = 1920.00;
                    double hdHeight = hdWidth / aspectRatio;

                    resolutionToReturn = new Resolution(Convert.ToInt32(hdWidth), Convert.ToInt32(hdHeight));
                }
            }
            else if (subSource.Stream.SubtitleCodec == SubtitleMediaTypes.dvb_subtitle &&
                     videoSize.Width >= 720) // This subtitle codec doesn't render correctly if the canvas_size is smaller than 720, so skip it
            {
                // Try to render dvd subtitles and other subtitles as PAL size (mainly for 4k)
                // This might not be desirable of Blu-ray subtitles and idx/sub files..
                // In that case we could use 1920:1080
                resolutionToReturn = new Resolution(720, 576);
            }
        }

        // The result has the form "width:height". For example, a 1280x720 video with a subtitle
        // codec not handled above gives "1280:720", and a 1920x1080 video with DVB subtitles gives
        // "720:576".
        return string.Format(CultureInfo.InvariantCulture, "{0:D}:{1:D}", resolutionToReturn.Width, resolutionToReturn.Height);
    }

    private InputStreamSubtitle CreateGraphicSubtitleStreamSource(FfmpegCommand command, SubtitleOverlayDemand subtitleOverlayDemand, bool useSubScale)
    {
        if (subtitleOverlayDemand.IsExternal)
        {
            InputStreamContainer subInput = new([subtitleOverlayDemand.ExternalSubtitleStream])
            {
                Url = subtitleOverlayDemand.ExternalSubtitlePath
            };

            InputFile subtitleInput = command.AddInput(subInput);

            command.Output0.MapInputStream(subtitleInput.Subtitles0);

            if (subtitleOverlayDemand.InputStreamCanvasSize.HasValue)
            {
                subtitleInput.Subtitles0.Options.canvas_size = string.Format(
                    CultureInfo.InvariantCulture,
                    "{0:D}:{1:D}",
                    subtitleOverlayDemand.InputStreamCanvasSize.Value.Width,
                    subtitleOverlayDemand.InputStreamCanvasSize.Value.Height);
            }

            // The external file is added after the main input, so this relies on it being the
            // second input of the command.
            return command.Inputs[1].Subtitles0;
        }

        // Matches by the stream's own index, not its position among subtitle streams. When no
        // stream has that index the result is null and no canvas size is set.
        InputStreamSubtitle subtitleStreamSource = command.Input0.SubtitleStreams.FirstOrDefault(e => e.Stream.Index == subtitleOverlayDemand.InternalSubtitleStreamIndex);
        // An explicit canvas size always wins; the default size is only used when the source video
        // size is known and a canvas size is required.
        if (subtitleOverlayDemand.InputStreamCanvasSize.HasValue && subtitleStreamSource is not null)
        {
            // explicitly set canvas size - when not defined or wrong the pgs canvas might be scaled wrongly
            subtitleStreamSource.Options.canvas_size = string.Format(
                CultureInfo.InvariantCulture,
                "{0:D}:{1:D}",
                subtitleOverlayDemand.InputStreamCanvasSize.Value.Width,
                subtitleOverlayDemand.InputStreamCanvasSize.Value.Height);
        }
        else if (subtitleOverlayDemand.SourceVideoSize.HasValue && subtitleStreamSource is not null && IsSubtitleCanvasSizeRequired(command))
        {
            // Use custom that returns a default size for most subtitles that don't have any size already defined.
            subtitleStreamSource.Options.canvas_size = GetDefaultCanvasSize(subtitleOverlayDemand.SourceVideoSize.Value, subtitleStreamSource);
        }

        return subtitleStreamSource;
    }

    /// <summary>
    /// Add software scaling filter to the pipeline.
    /// </summary>
    /// <param name="filterBuilder">Filter chain being configured.</param>
    /// <param name="scalingDemand">Scaling demand.</param>
    protected virtual bool AddSoftwareScalingFilter(StateTrackingFilterBuilder filterBuilder, ScalingDemand scalingDemand)
    {
        // scale works on software frames, so the chain is moved to a software context first.
        EnsureSoftwareContext(filterBuilder);
        scale scale = new()
        {
            width = scalingDemand.Width,
            height = scalingDemand.Height
        };

        filterBuilder.Append(scale);
        return true;
    }

    /// <summary>
    /// Add software rotation filter to the pipeline.
    /// </summary>
    /// <param name="filterBuilder">Filter chain being configured.</param>
    /// <param name="rotationDemand">Rotation demand.</param>
    protected virtual bool AddSoftwareRotationFilter(StateTrackingFilterBuilder filterBuilder, RotationDemand rotationDemand)
    {
        // The C# remainder keeps the sign: 450 becomes 90, -90 stays -90 and -360 becomes 0. Every
        // branch below therefore has to accept negative angles.
        int angle = rotationDemand.RotationAngle % 360;
        if (angle == 0)
        {
            // asking to rotate but angle is zero same as no rotation
            return true;
        }

        EnsureSoftwareContext(filterBuilder);

        CapsList capabilities = FfmpegManager.FfmpegCapabilities.VideoFilters;

        // 90 and -270 are the same clockwise turn; 270 and -90 are the counterclockwise one.
        if (int.Abs(angle) == 90 || int.Abs(angle) == 270)
        {
            if (capabilities.ContainsKey("transpose"))
            {
                filterBuilder.Append(new transpose()
                {
                    Direction = (angle == 90 || angle == -270)
                        ? transpose.dirEnum.clock
                        : transpose.dirEnum.cclock
                });
                return true;
            }
        }

        // A half turn is a horizontal plus a vertical flip. Only this path records rotation info
        // in the pipeline log.
        if (int.Abs(angle) == 180)
        {
            if (capabilities.ContainsKey("hflip")
                && capabilities.ContainsKey("vflip"))
            {
                filterBuilder.Append(new hflip());

                var vflipCommand = new vflip();
                filterBuilder.Append(vflipCommand);
                Log.VideoPipelineInfo.Add(new VpStepInfoRotate(HardwareContexts.None, vflipCommand, angle));

                return true;
            }
        }

        // opencl: left, right, up, down
        // rotate({angle in radians(90°=1.5707, 180°=3.1415, 270°=4.7123)}:-2:-1:0x000000)
        // 90° = transpose(clock)
        // 180° = vflip,hflip
        // 270° = transpose(cclock)
        // convert "-270" == "90"
        // convert "-180" == "180"
        // convert "-90" == "270"
        rotate rotate = new()
        {
            angle = angle.ToString(CultureInfo.InvariantCulture) + "*(PI/180)"
        };

        // Eg. if we rotate a 1920x1080 to 90° in sw we need to change also output size width <> height
        if (int.Abs(angle % 180) == 90)
        {
            // Example: a 1920x1080 frame rotated by 90 degrees gets out_w 1080 and out_h 1920.
            // Without a known size the swap is expressed with FFmpeg's iw/ih instead.
            Resolution? videoSize = filterBuilder.CurrentState.VideoSize;
            if (videoSize.HasValue)
            {
                rotate.out_h = videoSize.Value.Width.ToString("D", CultureInfo.InvariantCulture);
                rotate.out_w = videoSize.Value.Height.ToString("D", CultureInfo.InvariantCulture);
            }
            else
            {
                rotate.out_h = "iw"; // iw = input width
                rotate.out_w = "ih"; // ih = input height
            }
        }

        // Reached for angles that are not multiples of 90, or when transpose or hflip/vflip are
        // missing. The angle is given in degrees times PI/180, e.g. "90*(PI/180)".
        filterBuilder.Append(rotate);
        return true;
    }

    /// <summary>
    /// Add software deinterlacing filter to the pipeline.
    /// </summary>
    /// <param name="filterBuilder">Filter chain being configured.</param>
    /// <param name="deinterlaceDemand">Deinterlacing demand.</param>
    protected virtual bool AddSoftwareDeinterlacingFilter(StateTrackingFilterBuilder filterBuilder, DeinterlaceDemand deinterlaceDemand)
    {
        EnsureSoftwareContext(filterBuilder);
        // send_frame outputs one frame per input frame, so the frame rate is unchanged. deint all
        // deinterlaces every frame, not only the flagged ones, and parity is detected from the
        // stream.
        yadif filter = new yadif()
        {
            mode = yadif.modeEnum.send_frame,
            parity = yadif.parityEnum.auto,
            deint = yadif.deintEnum.all
        };

        filterBuilder.Append(filter);
        return true;
    }

    /// <summary>
    /// Add 3DCrop filter building blocks.
    /// </summary>
    /// <param name="filterBuilder">Filter chain being configured.</param>
    /// <param name="crop3dDemand">3D filter demand.</param>
    protected virtual void AddSoftware3DScalingFilter(StateTrackingFilterBuilder filterBuilder, Crop3dDemand crop3dDemand)
    {
        EnsureSoftwareContext(filterBuilder);
        // The first crop keeps a Crop1W x Crop1H region anchored at the top-left corner. The
        // following scale is only added when both Scale1 values are given.
        crop crop = new()
        {
            w = crop3dDemand.Crop1W,
            h = crop3dDemand.Crop1H,
            x = "0",
            y = "0"
        };
        filterBuilder.Append(crop);

        if (crop3dDemand.Scale1W.IsNotEmpty() && crop3dDemand.Scale1H.IsNotEmpty())
        {
            scale maintainAspect = new()
            {
                width = crop3dDemand.Scale1W,
                height = crop3dDemand.Scale1H
            };
            filterBuilder.Append(maintainAspect);
        }

        // If you clean up a content creator's work, you have to fix the display aspect ratio before removing dead space :)
        setdar setDar = new()
        {
            dar = "a" // Keep display aspect ratio from before the last scaling
        };

        filterBuilder.Append(setDar);

        // Remove black border simple way (assume content license is typical(same as display aspect ratio))..
        crop crop2 = new()
        {
            w = crop3dDemand.Crop2W,
            h = crop3dDemand.Crop2H,
            x = crop3dDemand.Crop2X,
            y = crop3dDemand.Crop2Y
        };
        filterBuilder.Append(crop2);

        setsar setSar = new()
        {
            sar = "1" // We want square pixels for our video
        };

        // Comes after the border crop, so the final exact scale starts from square pixels.
        filterBuilder.Append(setSar);

        // Scale to exact full SBS/TAB resolution with no aspect safeties
        scale exactScale = new()
        {
            width = crop3dDemand.Scale2W,
            height = crop3dDemand.Scale2H
        };

        // Scale2W and Scale2H are applied as given, with no -1/-2 aspect fallback.
        filterBuilder.Append(exactScale);
    }

    /// <summary>
    /// Add color conversion for software filter.
    /// </summary>
    /// <param name="colorConversionDemand">Color conversion demand.</param>
    /// <param name="filterBuilder">Filter builder.</param>
    protected virtual void AddSoftwareColorConversionFilter(
        ColorConversionDemand colorConversionDemand,
        StateTrackingFilterBuilder filterBuilder)
    {
        // Nothing is added when there is no demand, no target format, or the stream is already in
        // that format.
        if (colorConversionDemand is not null
            && colorConversionDemand.OutputColorFormat.HasValue
            && filterBuilder.CurrentState.SwPixelFormat != colorConversionDemand.OutputColorFormat.GetValueOrDefault())
        {
            EnsureSoftwareContext(filterBuilder);

            // Only perform software tone-mapping if we're enabled, but our hardware doesn't support it
            if (ToneMapOptions.EnableSoftwareToneMapping && colorConversionDemand.IsToneMappingDesired)
            {
                // This is basically just ffmpeg-ffmpeg vod, just as filter chain to ffmpeg process
                var swToneMapOptions = ToneMapOptions.SoftwareToneMapOptions;
                // Desaturation and the tonemap parameter are only set when configured; otherwise
                // the filter's own defaults apply.
                supertonemap supertonemap = new supertonemap
                {
                    tonemap = (supertonemap.tonemapEnum)swToneMapOptions.SoftwareToneMapAlgorithm
                };

                // Apply Desaturation setting if set
                if (swToneMapOptions.DesaturationStrength.HasValue)
                {
                    supertonemap.desat = swToneMapOptions.DesaturationStrength.Value;
                }

                // Apply Tonemapping parameter setting if set
                if (swToneMapOptions.TonemapParameter.HasValue)
                {
                    supertonemap.param = swToneMapOptions.TonemapParameter.Value;
                }

                // Software tone mapping uses p010 instead of direct output format.
                filterBuilder.Append(new format()
                {
                    pix_fmts = "p010"
                });
                filterBuilder.Append(supertonemap);

                // Only the colorspace is tagged as BT.709 after tone mapping; the other colour
                // properties are left as they are.
                setparams tonemappedSetparams = new setparams();

                // Fix colorspace when doing software tone-mapping
                tonemappedSetparams.colorspace = setparams.colorspaceEnum.bt709;

                filterBuilder.Append(tonemappedSetparams);
            }
            else
            {
                // Without tone mapping, frames go straight to OutputColorFormat, using its string
                // name as the pixel format.
                filterBuilder.Append(new format()
                {
                    pix_fmts = colorConversionDemand.OutputColorFormat.ToString()
                });
            }
        }
    }

    /// <summary>
    /// Create a text subtitle chain with all the processing steps.
    /// </summary>
    /// <param name="command">FfMpeg command being configured.</param>
    /// <param name="videoFilterBuilder">Video filter chain being configured.</param>
    /// <param name="subtitleBurnInDemand">Subtitle burn-in demand.</param>
    /// <param name="overlaySize">Subtitle overlay size.</param>
    /// <param name="demands">The pipeline demands.</param>
    /// <returns>Text subtitle stream steps.</returns>
    protected virtual SubtitleFilterBuilder CreateTextSubtitleChain(
        FfmpegCommand command,
        StateTrackingFilterBuilder videoFilterBuilder,
        SubtitleBurnInDemand subtitleBurnInDemand,
        Resolution? overlaySize,
        DemandsList demands)
    {
        var subSource = CreateTextSubtitleStreamSource(videoFilterBuilder, command, subtitleBurnInDemand, demands);

        SubtitleFilterBuilder subtitleFilterBuilder;
        // A subtitle stream read from a file keeps its own state. Any other source, such as the
        // caption source, starts out as SRT, so the subtitle processing steps treat it as text.
        if (subSource is InputStreamSubtitle inputStreamSubtitle)
        {
            subtitleFilterBuilder = new SubtitleFilterBuilder(inputStreamSubtitle, command, Log);
        }
        else
        {
            SubtitleProcessingState initialSubtitleProcessingState = new SubtitleProcessingState()
            {
                SubtitleType = SubtitleFormats.Text
            };

            subtitleFilterBuilder = new SubtitleFilterBuilder(command, subSource, initialSubtitleProcessingState, Log);
        }

        SubtitlePipelineBuilderDefault subtitlePipelineBuilderDefault = new(applicationHost, FfmpegManager, Log, DiagnosticOptions);
        subtitlePipelineBuilderDefault.SetupSubtitleProcessing(subtitleBurnInDemand.SubtitleProcessingDemands, command, subtitleFilterBuilder);

        textsub2video textsub2videoFilter = new()
        {
            force_style = subtitleBurnInDemand.ForceStyle,
            default_font_path = subtitleBurnInDemand.DefaultFontPath,
            fontsdir = subtitleBurnInDemand.ExtraFontsDir,
            rate = subtitleBurnInDemand.SubtitleRenderingRate
        };

        if (subtitleBurnInDemand.ClosedCaptionType != ClosedCaptionType.None ||
            subtitleBurnInDemand.SubtitleProcessingDemands.Get<OcrConversionDemand>() is not null)
        {
            // allow converted CC subtitles to appear and disappear
            textsub2videoFilter.render_latest_only = true;
        }

        // Without an overlay size the filter's own default size is used.
        if (overlaySize.HasValue)
        {
            textsub2videoFilter.size = new Size(overlaySize.Value.Width, overlaySize.Value.Height);
        }

        subtitleFilterBuilder.Append(textsub2videoFilter);
        return subtitleFilterBuilder;
    }

    /// <summary>
    /// Check what to do with the closed captions if we need to.
    /// </summary>
    /// <param name="demands">The video processing demands.</param>
    /// <param name="filterBuilder">The ffmpeg filter chain.</param>
    protected void CheckSetupClosedCaptions(DemandsList demands, StateTrackingFilterBuilder filterBuilder)
    {
        // Burn-in with closed captions takes priority over a plain closed caption source demand,
        // so at most one splitter is appended. ClosedCaptionSource is only set in the plain source
        // case.
        SubtitleBurnInDemand subtitleBurnInDemand = demands.Get<SubtitleBurnInDemand>();
        ClosedCaptionSourceDemand closedCaptionSourceDemand = demands.Get<ClosedCaptionSourceDemand>();

        if (subtitleBurnInDemand is not null && subtitleBurnInDemand.ClosedCaptionType != ClosedCaptionType.None)
        {
            // Make sure splitcc is supported
            if (!IsClosedCaptionsSplitterAvailable())
            {
                Log.AddWarning("Unable to burn-in closed caption. The splitcc filter is not available!");

                // Removing the demand keeps later steps from building a caption burn-in chain
                // without a splitter.
                demands.Remove(typeof(SubtitleBurnInDemand));
            }
            else
            {
                filterBuilder.AppendClosedCaptionSplitter(true, subtitleBurnInDemand.ClosedCaptionDisableRealtimeMode, subtitleBurnInDemand.ClosedCaptionUseClassicDisplayStyle);
            }
        }
        else if (closedCaptionSourceDemand is not null)
        {
            // Make sure splitcc is supported
            if (!IsClosedCaptionsSplitterAvailable())
            {
                Log.AddWarning("Unable to process closed caption data. The splitcc filter is not available!");

                demands.Remove(typeof(ClosedCaptionSourceDemand));
            }
            else
            {
                filterBuilder.AppendClosedCaptionSplitter(false, closedCaptionSourceDemand.DisableRealtimeMode, closedCaptionSourceDemand.UseClassicDisplayStyle);
                ClosedCaptionSource = filterBuilder.ClosedCaptionSource;
            }
        }
    }

    /// <summary>
    /// Add software subtitle burn in filter to the pipeline.
    /// </summary>
    /// <param name="command">Command being configured.</param>
    /// <param name="filterBuilder">Filter chain being configured.</param>
    /// <param name="subtitleBurnInDemand">Subtitle burn-in demand.</param>
    /// <param name="demands">Pipeline demands.</param>
    protected virtual void AddSoftwareSubtitleBurnInFilter(FfmpegCommand command, StateTrackingFilterBuilder filterBuilder, SubtitleBurnInDemand subtitleBurnInDemand, DemandsList demands)
    {
        EnsureSoftwareContext(filterBuilder);

        // Falls back to the legacy subtitles filter when overlaytextsubs is missing, or when
        // subtitle filtering is disabled by the diagnostic option (caption burn-in excepted, see
        // DisableSubtitleFiltering).
        if (!FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("overlaytextsubs")
            || DisableSubtitleFiltering(subtitleBurnInDemand))
        {
            AddLegacySoftwareSubtitleBurnInFilter(filterBuilder, subtitleBurnInDemand);
            return;
        }

        var subSource = CreateTextSubtitleStreamSource(filterBuilder, command, subtitleBurnInDemand, demands);

        SubtitleFilterBuilder subtitleFilterBuilder;
        if (subSource is InputStreamSubtitle inputStreamSubtitle)
        {
            subtitleFilterBuilder = new SubtitleFilterBuilder(inputStreamSubtitle, command, Log);
        }
        else
        {
            SubtitleProcessingState initialSubtitleProcessingState = new SubtitleProcessingState()
            {
                SubtitleType = SubtitleFormats.Text
            };
            subtitleFilterBuilder = new SubtitleFilterBuilder(command, subSource, initialSubtitleProcessingState, Log);
        }

        SubtitlePipelineBuilderDefault subtitlePipelineBuilderDefault = new(applicationHost, FfmpegManager, Log, DiagnosticOptions);
        subtitlePipelineBuilderDefault.SetupSubtitleProcessing(subtitleBurnInDemand.SubtitleProcessingDemands, command, subtitleFilterBuilder);

        overlaytextsubs overlayTextsubsFilter = new()
        {
            force_style = subtitleBurnInDemand.ForceStyle,
            default_font_path = subtitleBurnInDemand.DefaultFontPath,
            fontsdir = subtitleBurnInDemand.ExtraFontsDir
        };

        if (subtitleBurnInDemand.ClosedCaptionType != ClosedCaptionType.None ||
            subtitleBurnInDemand.SubtitleProcessingDemands.Get<OcrConversionDemand>() is not null)
        {
            // allow converted CC subtitles to appear and disappear
            overlayTextsubsFilter.render_latest_only = true;
        }

        filterBuilder.Append(overlayTextsubsFilter);
        // The video chain is input 0 of overlaytextsubs, and the subtitle chain feeds input 1.
        subtitleFilterBuilder.ConnectToFilter(overlayTextsubsFilter.Inputs[1]);
    }

    /// <summary>
    /// Check if the built-in splitcc closed caption ffmpeg command is supported.
    /// </summary>
    /// <returns>True if it's supported in the current version of ffmpeg.</returns>
    protected bool IsClosedCaptionsSplitterAvailable()
    {
        // Closed captions filter
        return FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("splitcc");
    }

    private void AddLegacySoftwareSubtitleBurnInFilter(StateTrackingFilterBuilder filterBuilder, SubtitleBurnInDemand subtitleBurnInDemand)
    {
        subtitles subtitlesFilter = new()
        {
            force_style = subtitleBurnInDemand.ForceStyle,
            fontsdir = subtitleBurnInDemand.DefaultFontFolder,
            filename = subtitleBurnInDemand.SubtitlePath,
            charenc = subtitleBurnInDemand.CharEncoding
        };

        // si picks the stream by its position among subtitle streams, so it only applies to
        // embedded subtitles; external files are read through filename.
        if (!subtitleBurnInDemand.IsExternal)
        {
            subtitlesFilter.StreamIndexAlias = subtitleBurnInDemand.InternalIndexInSubtitleStreams;
        }

        filterBuilder.Append(subtitlesFilter);

        // Appended after the subtitles filter, so the timestamp change applies to the video with
        // the text already burned in.
        if (subtitleBurnInDemand.SetPtsExpression.IsNotEmpty())
        {
            filterBuilder.Append(new setpts()
            {
                expr = subtitleBurnInDemand.SetPtsExpression
            });
        }
    }

    private ISubtitleStreamSource CreateTextSubtitleStreamSource(StateTrackingFilterBuilder videoFilterBuilder, FfmpegCommand command, SubtitleBurnInDemand subtitleOverlayDemand, DemandsList demands)
    {
        if (subtitleOverlayDemand.IsExternal)
        {
            InputStreamContainer subInput = new([subtitleOverlayDemand.ExternalSubtitleStream])
            {
                Url = subtitleOverlayDemand.SubtitlePath
            };

            InputFile subtitleInput = command.AddInput(subInput);

            // Seek and duration are copied from the main input so the external subtitle timeline
            // starts and ends with the trimmed video.
            if (command.Input0.Options.ss.HasValue)
            {
                subtitleInput.Options.ss = command.Input0.Options.ss;
            }

            if (command.Input0.Options.t.HasValue)
            {
                subtitleInput.Options.t = command.Input0.Options.t;
            }

            command.Output0.MapInputStream(subtitleInput.Subtitles0);

            // As in the graphic path, this relies on the external subtitle file being the second
            // input.
            return command.Inputs[1].Subtitles0;
        }

        // the app is using realtime method for building these CC - they don't have duration or seekable position.
        if (subtitleOverlayDemand.ClosedCaptionType != ClosedCaptionType.None
            || demands.Get<OcrConversionDemand>() is not null)
        {
            // Caption and OCR text has no seekable position of its own, so the text comes from the
            // source the video filter builder exposes.
            return videoFilterBuilder.ClosedCaptionSource;
        }

        // Unlike the graphic path, this selects by position among the first input's subtitle
        // streams.
        InputStreamSubtitle subtitleStreamSource = command.Input0.SubtitleStreams[subtitleOverlayDemand.InternalIndexInSubtitleStreams];
        if (subtitleOverlayDemand.InputStreamCanvasSize.HasValue && subtitleStreamSource is not null)
        {
            // explicitly set canvas size - when not defined or wrong the subtitle canvas might have the wrong offset
            subtitleStreamSource.Options.canvas_size = string.Format(
                CultureInfo.InvariantCulture,
                "{0:D}:{1:D}",
                subtitleOverlayDemand.InputStreamCanvasSize.Value.Width,
                subtitleOverlayDemand.InputStreamCanvasSize.Value.Height);
        }
        else if (subtitleOverlayDemand.SourceVideoSize.HasValue && subtitleStreamSource is not null && IsSubtitleCanvasSizeRequired(command))
        {
            // Use custom that returns a default size for most subtitles that don't have any size already defined.
            subtitleStreamSource.Options.canvas_size = GetDefaultCanvasSize(subtitleOverlayDemand.SourceVideoSize.Value, subtitleStreamSource);
        }

        return subtitleStreamSource;
    }

    /// <summary>
    /// Ensure we create a setparams filter from the source video params.
    /// </summary>
    /// <param name="sourceVideo">Source video stream.</param>
    /// <returns>The setparams filter for the color config.</returns>
    protected setparams CreateSetParamsFilterFromVideoStream(VideoStream sourceVideo)
    {
        // Source values with no matching case leave that field unset, so setparams keeps the
        // input's value for it.
        setparams setParams = new setparams();

        switch (sourceVideo.ColorPrimaries)
        {
            case ColorPrimaries.bt2020:
                // bt2020
                setParams.color_primaries = setparams.color_primariesEnum.bt2020;
                break;
            case ColorPrimaries.bt709:
                // bt709
                setParams.color_primaries = setparams.color_primariesEnum.bt709;
                break;
            case ColorPrimaries.bt470bg:
                // bt709/bt470/smpte170
                setParams.color_primaries = setparams.color_primariesEnum.bt470bg;
                break;
            case ColorPrimaries.smpte170m:
                // bt709/bt470/smpte170
                setParams.color_primaries = setparams.color_primariesEnum.smpte170m;
                break;
            case ColorPrimaries.smpte240m:
                setParams.color_primaries = setparams.color_primariesEnum.smpte240m;
                break;
            case ColorPrimaries.bt470m:
                // bt709/bt470/smpte170
                setParams.color_primaries = setparams.color_primariesEnum.bt470m;
                break;
            case ColorPrimaries.smpte428:
                // SMPTE ST 428
                setParams.color_primaries = setparams.color_primariesEnum.smpte428;
                break;
            case ColorPrimaries.smpte431:
                // SMPTE 431-2
                setParams.color_primaries = setparams.color_primariesEnum.smpte431;
                break;
            case ColorPrimaries.smpte432:
                // SMPTE 432
                setParams.color_primaries = setparams.color_primariesEnum.smpte432;
                break;
            case ColorPrimaries.film:
                // self explanatory
                setParams.color_primaries = setparams.color_primariesEnum.film;
                break;
            case ColorPrimaries.jedec_p22:
                // ebu3213/jedec p22 (basically 470m but with wider gamut)
                setParams.color_primaries = setparams.color_primariesEnum.ebu3213;
                break;
        }

        // Set color space
        switch (sourceVideo.ColorSpace)
        {
            case ColorSpaces.bt2020_ncl:
                setParams.colorspace = setparams.colorspaceEnum.bt2020nc;
                break;
            case ColorSpaces.bt2020_cl:
                setParams.colorspace = setparams.colorspaceEnum.bt2020c;
                break;
            case ColorSpaces.bt709:
                // bt709
                setParams.colorspace = setparams.colorspaceEnum.bt709;
                break;
            case ColorSpaces.fcc:
                setParams.colorspace = setparams.colorspaceEnum.fcc;
                break;
            case ColorSpaces.smpte170m:
                // bt709/bt470/smpte170
                setParams.colorspace = setparams.colorspaceEnum.smpte170m;
                break;
            case ColorSpaces.smpte240m:
                // bt709/bt470/smpte170
                setParams.colorspace = setparams.colorspaceEnum.smpte240m;
                break;
            case ColorSpaces.bt470bg:
                // bt709/bt470/smpte170
                setParams.colorspace = setparams.colorspaceEnum.bt470bg;
                break;
            case ColorSpaces.smpte2085:
                setParams.colorspace = setparams.colorspaceEnum.smpte2085;
                break;
            case ColorSpaces.chroma_derived_ncl:
                setParams.colorspace = setparams.colorspaceEnum.chroma_derived_nc;
                break;
            case ColorSpaces.chroma_derived_cl:
                setParams.colorspace = setparams.colorspaceEnum.chroma_derived_c;
                break;
            case ColorSpaces.ictcp:
                // ICtCp colorspace
                setParams.colorspace = setparams.colorspaceEnum.ictcp;
                break;
            case ColorSpaces.ycgco:
                // YCgCo colorspace
                setParams.colorspace = setparams.colorspaceEnum.ycgco;
                break;
        }

        // Basic color transfers
        switch (sourceVideo.ColorTransfer)
        {
            case ColorTransfers.bt709:
                // bt709/bt470m/bt470bg/smpte170m
                setParams.color_trc = setparams.color_trcEnum.bt709;
                break;
            case ColorTransfers.smpte170m:
                setParams.color_trc = setparams.color_trcEnum.smpte170m;
                break;
            case ColorTransfers.smpte240m:
                setParams.color_trc = setparams.color_trcEnum.smpte240m;
                break;
            case ColorTransfers.smpte2084:
                // SMPTE ST 2084 HDR10/Dolby Vision
                setParams.color_trc = setparams.color_trcEnum.smpte2084;
                break;
            case ColorTransfers.arib_std_b67:
                // ARIB STB-67 HLG
                setParams.color_trc = setparams.color_trcEnum.arib_std_b67;
                break;
            case ColorTransfers.iec61966_2_1:
                // For standard SDR content
                setParams.color_trc = setparams.color_trcEnum.iec61966_2_1;
                break;
            case ColorTransfers.bt1361_ecg:
                // Extended gamut SDR
                setParams.color_trc = setparams.color_trcEnum.bt1361e;
                break;
            case ColorTransfers.smpte428:
                // From ST 428 spec 2008: "SMPTE Digital Cinema Reference Projector" (Gamma 2.6)
                setParams.color_trc = setparams.color_trcEnum.smpte428;
                break;
            case ColorTransfers.linear:
                // Literally 1.0 gamma
                setParams.color_trc = setparams.color_trcEnum.linear;
                break;
            case ColorTransfers.iec61966_2_4:
                // IEEE 1361-2003 (linear 10-bit Y, 8-bit C for gamma 2.4 source encoded with SDR OOTF)
                setParams.color_trc = setparams.color_trcEnum.iec61966_2_4;
                break;
            case ColorTransfers.bt2020_10:
                // like BT709
                setParams.color_trc = setparams.color_trcEnum.bt2020_10;
                break;
            case ColorTransfers.bt2020_12:
                // like BT709
                setParams.color_trc = setparams.color_trcEnum.bt2020_12;
                break;
        }

        return setParams;
    }
}
