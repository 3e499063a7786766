/*
 * Builds the ffmpeg video side of an NVIDIA (CUDA) transcode: it sets the encoder and decoder on
 * the command and turns a plan of processing steps into a filter chain. SetupVideoCodecs runs
 * first and returns the plan. SetupVideoProcessing then uses that plan to append filters to a
 * StateTrackingFilterBuilder in a set order: deinterlace, rotation, combined hardware scaling and
 * colour conversion (optionally with tone mapping), and then the remaining steps including
 * subtitles. The builder's tracked state (pixel format, video size) decides where format
 * conversions and context switches are needed. Overrides of the base-class hooks judge which steps
 * CUDA can run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Output;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Configuration.ToneMapping;
using Emby.Server.MediaEncoding.Configuration.ToneMapping.Nvidia;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing;
using Emby.Server.MediaEncoding.Encoder.Pipelines.FilterBuilder;
using Emby.Server.MediaEncoding.Encoder.Pipelines.ProcessingSteps;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles.Filters;
using MediaBrowser.Controller;
using MediaBrowser.Controller.MediaEncoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video;

/// <summary>
/// Works only with encoders whose SecondaryFramework is NvEncDec, because CheckRequirements throws
/// for any other encoder before the command is touched.
/// </summary>
public sealed class PipelineBuilderNvidia : PipelineBuilderBase
{
    /// <summary>
    /// All dependencies go to the base class, which supplies the FfmpegManager, Log, ToneMapOptions
    /// and DiagnosticOptions members used throughout this class.
    /// </summary>
    public PipelineBuilderNvidia(
        IFfmpegManager ffmpegManager,
        ValidationLog log,
        Configuration.ToneMapping.ToneMapOptions toneMapOptions,
        Configuration.EncodingDiagnosticOptions diagnosticOptions,
        IServerApplicationHost applicationHost)
        : base(ffmpegManager, log, toneMapOptions, diagnosticOptions, applicationHost)
    {
    }

    /// <summary>
    /// Prepares encoder and decoder and returns the processing plan that SetupVideoProcessing later
    /// takes as its first argument; the plan's InputStep and per-step WillDoInHardware flags drive
    /// every filter choice made there.
    /// </summary>
    public override ProcessingPlan SetupVideoCodecs(
        DemandsList demands,
        FfmpegCommand command,
        ConfiguredVideoDecoder videoDecoder,
        ConfiguredVideoEncoder videoEncoder,
        StateTrackingFilterBuilder filterBuilder)
    {
        // Validates before anything is written to the command, so a non-NVIDIA encoder leaves the
        // command unchanged.
        CheckRequirements(videoEncoder);

        command.Output0.Video0.Encoder = videoEncoder.Codec.CreateFfmpegEncoder();
        // Encoder parameters are applied only after the encoder object has been assigned to the
        // output stream.
        videoEncoder.Codec.SetEncoderParameters(command, videoEncoder.EncoderParameters, demands);

        // Steps are created in the order given by ProcessingOrder, so the plan lists deinterlacing
        // before rotation, scaling and the rest.
        var processingPlan = CreateProcessingPlan(demands, videoDecoder.Codec, videoEncoder.Codec, ProcessingOrder);
        // Runs before the decoder is configured, so any nv12 conversion step it inserts is already
        // in the plan.
        ConfigureProcessingPlan(processingPlan, videoEncoder.Codec.CodecDeviceInfo.Capabilities);

        // The last argument tells the decoder whether decoded frames should stay in hardware
        // memory or come out as software frames.
        videoDecoder.Codec.SetupVideoDecoder(demands, command, command.Input0.Video0, processingPlan.InputStep.WillDoInHardware);

        // We might use a software decoder but hardware encoder with filters.
        // We need to tell the system that it should setup a hardware device for filters in this case.
        if (!processingPlan.InputStep.WillDoInHardware)
        {
            // Example: a software decoder feeding hardware scale_cuda has a software input step
            // but a hardware processing step, so the filter graph still needs a CUDA device.
            var hasAnyHardwareSteps = processingPlan.ProcessingSteps.Any(e => e.WillDoInHardware);
            if (hasAnyHardwareSteps)
            {
                // The filter chain itself still has to upload frames; EnsureHardwareContext does
                // that when a hardware filter is appended.
                videoEncoder.Codec.CommandGenerator.SetupHardwareDeviceForFiltering(videoEncoder.Codec,
                    videoEncoder.EncoderParameters,
                    command);
            }
        }

        return processingPlan;
    }

    /// <summary>
    /// Consumes the plan from SetupVideoCodecs. Each block handles one kind of step and removes it
    /// from a local copy, so the final loop sees only what is left. The filter builder is shared by
    /// all blocks, so the order of appends is the order of filters in the graph.
    /// </summary>
    public override void SetupVideoProcessing(
        ProcessingPlan processingPlan,
        DemandsList demands,
        FfmpegCommand command,
        ConfiguredVideoDecoder videoDecoder,
        ConfiguredVideoEncoder videoEncoder,
        StateTrackingFilterBuilder filterBuilder)
    {
        var outputVideo = command.Output0.Video0;
        // A local copy is taken so handled steps can be removed without changing the plan, which
        // is logged unchanged at the end.
        var processingSteps = processingPlan.ProcessingSteps.ToList();

        // Deinterlace usually needs to be the first step in the chain
        if (processingSteps.Count > 0)
        {
            // Only index 0 is inspected, matching DeinterlaceDemand's first position in
            // ProcessingOrder.
            if (processingSteps[0].Demand is DeinterlaceDemand deinterlace)
            {
                if (processingSteps[0].WillDoInHardware)
                {
                    // yadif_cuda works on CUDA frames, so the hardware context (with an upload if
                    // frames are still in software) has to come before it.
                    EnsureHardwareContext(filterBuilder);
                    filterBuilder.Append(new yadif_cuda());
                }
                else
                {
                    AddSoftwareDeinterlacingFilter(filterBuilder, deinterlace);
                }

                // Removed so the later loop does not add a second deinterlacer.
                processingSteps.RemoveAt(0);
            }
        }

        var rotation = processingSteps.FirstOrDefault(e => e.Demand is RotationDemand);
        // Transposing (rotating) isn't supported in hardware
        if (rotation is not null)
        {
            processingSteps.Remove(rotation);
            // Switches the chain to software frames first, since rotation always runs in software
            // whatever the step says.
            EnsureSoftwareContext(filterBuilder);
            AddSoftwareRotationFilter(filterBuilder, (RotationDemand)rotation.Demand);
        }

        // Hardware scaling and colour conversion are merged into one scale_cuda (or scale_cuda
        // plus tonemap_cuda) instead of separate filters.
        var hardwareScaleAndColorConvert = processingSteps
            .Where(e => e.WillDoInHardware && (e.Demand is ScalingDemand || e.Demand is ColorConversionDemand))
            .ToList();

        // Whatever is left here, including any software scaling or conversion, is handled one step
        // at a time in the loop below.
        processingSteps = processingSteps.Except(hardwareScaleAndColorConvert).ToList();

        if (hardwareScaleAndColorConvert.Count > 0)
        {
            EnsureHardwareContext(filterBuilder);

            // The target size comes straight from the demands list, not from the hardware step
            // list.
            var scale = demands.Get<ScalingDemand>();
            var colorConvert = hardwareScaleAndColorConvert
                .Select(e => e.Demand)
                .OfType<ColorConversionDemand>()
                .FirstOrDefault();

            if (scale is not null || colorConvert is not null)
            {
                scale_cuda? scaleFilter = null;
                tonemap_cuda? tonemapFilter = null;
                if (scale is not null)
                {
                    scaleFilter = new scale_cuda();
                    scaleFilter.w = scale.Width;
                    scaleFilter.h = scale.Height;
                }

                if (colorConvert is not null)
                {
                    if (colorConvert.OutputColorFormat.HasValue)
                    {
                        // Maps the requested output format to the software pixel format it has
                        // inside a CUDA context; nv12 is then forced back to nv12 whatever the
                        // mapping returned.
                        var hwPixelFormat = HardwareColorHelper.GetSwPixelFormatInHwContext(HardwareContexts.CUDA,
                            colorConvert.OutputColorFormat.Value,
                            Log);

                        if (colorConvert.OutputColorFormat.Value == ColorFormats.nv12)
                        {
                            hwPixelFormat = ColorFormats.nv12;
                        }

                        // If the builder already reports the target format, no format change and
                        // no tone mapping is added; only a scale demand can still produce
                        // scale_cuda.
                        if (filterBuilder.CurrentState.SwPixelFormat != hwPixelFormat)
                        {
                            var apiOptions = ToneMapOptions.HardwareToneMapOptions.NvidiaToneMapOptions;

                            // Each of the three refusal cases below leaves tonemapFilter null, so
                            // the conversion falls back to a plain scale_cuda format change.
                            if (colorConvert.IsToneMappingDesired)
                            {
                                if (!ToneMapOptions.EnableHardwareToneMapping)
                                {
                                    Log.AddInfo(
                                        "Tone Mapping would be desired, but hardware tone mapping is disabled");
                                }
                                else if (apiOptions.NvidiaToneMapAlgorithm == NvidiaToneMapAlgorithms.None)
                                {
                                    Log.AddInfo(
                                        "Tone Mapping would be desired, but the algorithm is set to 'None'");
                                }
                                else if (!FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("tonemap_cuda"))
                                {
                                    Log.AddWarning(
                                        "Tone Mapping would be desired, but the required filter is missing in ffmpeg");
                                }
                                else
                                {
                                    tonemapFilter = new tonemap_cuda();
                                    tonemapFilter.format = hwPixelFormat.ToString();
                                    // The cast maps by underlying numeric value, not by name.
                                    tonemapFilter.tonemap = (tonemap_cuda.tonemapEnum)apiOptions.NvidiaToneMapAlgorithm;
                                    // Defaults when options are unset: desat 0.2, and param 0.3
                                    // for the hable curve or 1.0 for any other algorithm; e.g.
                                    // hable with no TonemapParameter gives param 0.3.
                                    tonemapFilter.desat = apiOptions.DesaturationStrength ?? 0.2d;
                                    tonemapFilter.param = apiOptions.TonemapParameter ??
                                                          (tonemapFilter.tonemap == tonemap_cuda.tonemapEnum.hable
                                                              ? 0.3d
                                                              : 1d);
                                }
                            }

                            // Without tone mapping, scale_cuda alone changes the format, so one is
                            // created even when no scaling was requested.
                            if (tonemapFilter is null)
                            {
                                scaleFilter ??= new scale_cuda();
                                scaleFilter.format = hwPixelFormat;
                            }
                        }
                    }
                }

                if (scaleFilter is not null)
                {
                    filterBuilder.Append(scaleFilter);
                    // setsar follows every scale_cuda appended here.
                    filterBuilder.Append(new setsar { sar = "sar" });
                }

                // tonemapFilter is set only inside the colour conversion branch, so colorConvert
                // is non-null whenever this block runs.
                if (tonemapFilter is not null)
                {
                    // Tags frames with the source stream's colour properties before tonemap_cuda,
                    // which reads them from the frame.
                    var setSourceParams = CreateSetParamsFilterFromVideoStream(colorConvert.SourceVideo);
                    filterBuilder.Append(setSourceParams);
                    filterBuilder.Append(tonemapFilter);
                    // After tone mapping, the output is labelled as BT.709 primaries, transfer and
                    // matrix.
                    var setParams = new setparams
                    {
                        color_primaries = setparams.color_primariesEnum.bt709,
                        color_trc = setparams.color_trcEnum.bt709,
                        colorspace = setparams.colorspaceEnum.bt709
                    };
                    filterBuilder.Append(setParams);
                }
            }
        }

        // May be null; the subtitle code below reads its OutputSize only through null-conditional
        // access.
        var outputDemand = demands.Get<VideoOutputDemand>();

        // Add all smaller steps
        foreach (var step in processingSteps)
        {
            // Deinterlace and rotation steps were already handled above, so only the four cases
            // below add filters here.
            switch (step.Demand)
            {
                case ScalingDemand scaling:
                    // Every hardware scaling and colour conversion step was removed from this list
                    // earlier, so these throws only enforce that rule.
                    if (step.WillDoInHardware)
                    {
                        throw new InvalidOperationException("Scaling is not suppported in hardware");
                    }

                    AddSoftwareScalingFilter(filterBuilder, scaling);
                    break;
                case ColorConversionDemand colorConversion:
                    if (step.WillDoInHardware)
                    {
                        throw new InvalidOperationException("ColorConversion is not suppported in hardware");
                    }

                    AddSoftwareColorConversionFilter(colorConversion, filterBuilder);
                    break;
                case SubtitleBurnInDemand subtitleBurnIn:
                {
                    if (step.WillDoInHardware)
                    {
                        EnsureHardwareContext(filterBuilder);

                        // The main frames are converted to nv12 on the GPU before the CUDA overlay
                        // unless the builder already reports nv12.
                        if (filterBuilder.CurrentState.SwPixelFormat != ColorFormats.nv12)
                        {
                            var scaleFilter = new scale_cuda { format = ColorFormats.nv12 };
                            filterBuilder.Append(scaleFilter);
                        }

                        var overlaySize = outputDemand?.OutputSize;
                        
                        // Round down to nearest multiple of 8 for hardware subtitle rendering
                        // This is 
                        // necessary for scaling to work with standard aspect ratio videos (1920x1080 -> 1920x808) 
                        // and other less common resolutions.
                        if (overlaySize.HasValue)
                        {
                            // Example: an output of 1918x806 becomes 1912x800, since 1918 % 8 = 6
                            // and 806 % 8 = 6; 1920x1080 is unchanged.
                            var currentSize = overlaySize.Value;
                            
                            overlaySize = new Resolution(
                                width: currentSize.Width - (currentSize.Width % 8),
                                height: currentSize.Height - (currentSize.Height % 8)
                            );
                        }

                        // The text subtitle chain is a separate branch that renders subtitles at
                        // the rounded size; it joins the main chain through the overlay's second
                        // input.
                        var overlayFilterBuilder = CreateTextSubtitleChain(
                            command,
                            filterBuilder,
                            subtitleBurnIn,
                            overlaySize,
                            demands);

                        // Subtitle frames are turned into yuva420p (with alpha) and uploaded to
                        // CUDA so overlay_cuda gets a GPU overlay stream.
                        overlayFilterBuilder.Append(
                            new format
                            {
                                pix_fmts = ColorFormats.yuva420p.ToString() 
                            }
                        );
                        overlayFilterBuilder.Append(new hwupload_cuda());

                        var overlayVideoFilter = new overlay_cuda();
                        // Centres the subtitle horizontally and aligns its bottom edge with the
                        // bottom of the video.
                        overlayVideoFilter.x = "(W-w)/2";
                        overlayVideoFilter.y = "(H-h)";
                        overlayVideoFilter.repeatlast = false;
                        filterBuilder.Append(overlayVideoFilter);

                        // Input 0 of the overlay is the main chain just appended to; input 1 takes
                        // the subtitle branch.
                        overlayFilterBuilder.ConnectToFilter(overlayVideoFilter.Inputs[1]);
                    }
                    else
                    {
                        AddSoftwareSubtitleBurnInFilter(command, filterBuilder, subtitleBurnIn, demands);
                    }

                    break;
                }
                case SubtitleOverlayDemand subtitleOverlay:
                {
                    if (step.WillDoInHardware)
                    {
                        EnsureHardwareContext(filterBuilder);

                        if (filterBuilder.CurrentState.SwPixelFormat != ColorFormats.nv12)
                        {
                            var scaleFilter = new scale_cuda { format = ColorFormats.nv12 };
                            filterBuilder.Append(scaleFilter);
                        }

                        // The same flag is passed for both scaling-related arguments of
                        // CreateGraphicSubtitleChain.
                        var enableSubtitleScaling =
                            FfmpegManager.FfmpegCapabilities.SubtitleFilters.ContainsKey("subscale") &
                            !DisableSubtitleFiltering(subtitleOverlay);

                        // The fourth argument is true here and false in the software branch below.
                        var overlayFilterBuilder = CreateGraphicSubtitleChain(
                            command,
                            subtitleOverlay,
                            outputDemand?.OutputSize,
                            true,
                            enableSubtitleScaling,
                            enableSubtitleScaling);

                        overlayFilterBuilder.Append(new hwupload_cuda());
                        
                        // compute the video offset from the center
                        var overlayHorizontalOffset = 0;
                        var overlayVerticalOffset = 0;
                        
                        // When any size is unknown, both offsets stay 0 and the subtitle is placed
                        // at the top-left corner.
                        if (overlayFilterBuilder.CurrentState.VideoSize is not null && outputDemand is not null &&  outputDemand.OutputSize is not null)
                        {
                            // This is the bounds that the overlay subtitle is being placed in.  
                            var outputSize = outputDemand.OutputSize.Value;
                            
                            // This is the actual image size that the subtitle ended up rendered at.
                            var renderedSizeOfOverlaySubtitle = overlayFilterBuilder.CurrentState.VideoSize.Value;

                            // subtract the widths and halve them to determine the padding.  This will ensure
                            // that the overlay subtitle is located correctly based on the padding in the original video.
                            overlayHorizontalOffset = (outputSize.Width - renderedSizeOfOverlaySubtitle.Width) / 2 * 2 / 2;
                            overlayVerticalOffset = (outputSize.Height - renderedSizeOfOverlaySubtitle.Height) * 2 / 2;
                        }

                        var overlayVideoFilter = new overlay_cuda();
                        // Invariant culture with "D" writes plain digits (and a leading minus if
                        // negative), independent of the server locale.
                        overlayVideoFilter.x = overlayHorizontalOffset.ToString("D", CultureInfo.InvariantCulture);
                        overlayVideoFilter.y = overlayVerticalOffset.ToString("D", CultureInfo.InvariantCulture);
                        overlayVideoFilter.repeatlast = false;
                        filterBuilder.Append(overlayVideoFilter);

                        overlayFilterBuilder.ConnectToFilter(overlayVideoFilter.Inputs[1]);
                    }
                    else
                    {
                        // Graphic subtitles are overlaid on software frames here, so any hardware
                        // frames are brought back to software first.
                        EnsureSoftwareContext(filterBuilder);

                        var enableSubtitleScaling =
                            FfmpegManager.FfmpegCapabilities.SubtitleFilters.ContainsKey("subscale") &
                            !DisableSubtitleFiltering(subtitleOverlay);

                        var overlayFilterBuilder = CreateGraphicSubtitleChain(
                            command,
                            subtitleOverlay,
                            outputDemand?.OutputSize,
                            false,
                            enableSubtitleScaling,
                            enableSubtitleScaling);

                        var overlayVideoFilter = new overlay();
                        overlayVideoFilter.x = "(W-w)/2";
                        overlayVideoFilter.y = "(H-h)";
                        overlayVideoFilter.repeatlast = false;
                        filterBuilder.Append(overlayVideoFilter);

                        overlayFilterBuilder.ConnectToFilter(overlayVideoFilter.Inputs[1]);
                    }

                    break;
                }
            }
        }

        // A hardware context is forced at the end when the decoder is NVIDIA or a filter hardware
        // device was set on the command, so frames reach the encoder as CUDA frames.
        if (videoDecoder.EncoderFramework == SecondaryFrameworks.NvEncDec ||
            (command.Options.filter_hw_device?.Length ?? 0) > 0)
        {
            EnsureHardwareContext(filterBuilder);
        }

        // Joins the end of the chain to the output stream for the encoder; all filters must
        // already be appended.
        filterBuilder.ConnectOutput(outputVideo, videoEncoder.Codec);

        processingPlan.LogProcessingPlan(Log);
        filterBuilder.LogProcessingStates();
    }

    /// <summary>
    /// Matches the exact runtime type against ProcessingOrder, so a demand whose type is not listed
    /// there is reported unsupported.
    /// </summary>
    protected override bool SupportsProcessing(VideoProcessingDemandBase demand,
        VideoEncoderBase videoEncoder,
        VideoDecoderBase videoDecoder)
    {
        // All Processing is supported in Cuda
        return ProcessingOrder.Any(e => e == demand.GetType());
    }

    /// <summary>
    /// Where a check fails because ffmpeg lacks a filter, the reason is recorded on the step; the
    /// diagnostic-option refusals write a log warning instead. Rotation and any type not listed
    /// return false without a reason.
    /// </summary>
    protected override bool SupportsProcessingInHardware(ProcessingStep step,
        VideoProcessingDemandBase demand,
        VideoEncoderBase videoEncoder,
        VideoDecoderBase videoDecoder)
    {
        // Every CUDA filter path is refused in a 32-bit process, before the demand type is
        // examined.
        if (!Environment.Is64BitProcess)
        {
            step.Reason = "CUDA filters are not supported on 32bit OS";
            return false;
        }

        switch (demand)
        {
            case ColorConversionDemand:
            {
                // Colour conversion and scaling both depend only on scale_cuda, which
                // SetupVideoProcessing uses for both.
                if (!FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("scale_cuda"))
                {
                    step.Reason = "Ffmpeg does not include 'scale_cuda' filter";
                    return false;
                }

                return true;
            }
            case ScalingDemand:
            {
                if (!FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("scale_cuda"))
                {
                    step.Reason = "Ffmpeg does not include 'scale_cuda' filter";
                    return false;
                }

                return true;
            }
            case RotationDemand:
            {
                // Rotate isn't supported in hardware mode
                return false;
            }
            case DeinterlaceDemand:
            {
                if (!FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("yadif_cuda"))
                {
                    step.Reason = "Ffmpeg does not include 'yadif_cuda' filter";
                    return false;
                }

                return true;
            }

            case SubtitleBurnInDemand:
            {
                if (DiagnosticOptions.TranscodingOptions.DisableHardwareSubtitleOverlay)
                {
                    Log.AddWarning(
                        "Hardware-accelerated subtitle-overlay is disabled due to diagnostic option");
                    return false;
                }

                // The burn-in path also refuses hardware when subtitle filtering is disabled for
                // this demand, while the overlay case below does not check it.
                if (DisableSubtitleFiltering(demand))
                {
                    Log.AddWarning(
                        "Subtitle filtering is disabled via diagnostic option");
                    return false;
                }

                // textsub2video Filter - https://ffmpeg.org/ffmpeg-filters.html#textsub2video
                if (!FfmpegManager.FfmpegCapabilities.SubtitleFilters.ContainsKey("textsub2video"))
                {
                    step.Reason = "Ffmpeg does not include 'textsub2video' filter";
                    return false;
                }

                return true;
            }

            case SubtitleOverlayDemand:
            {
                if (DiagnosticOptions.TranscodingOptions.DisableHardwareSubtitleOverlay)
                {
                    Log.AddWarning(
                        "Hardware-accelerated subtitle-overlay is disabled due to diagnostic option");
                    return false;
                }

                // Overlay Filter - https://ffmpeg.org/ffmpeg-filters.html#overlay_005fcuda
                if (!FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("overlay_cuda"))
                {
                    step.Reason = "Ffmpeg does not include 'overlay_cuda' filter";
                    return false;
                }

                // The hardware overlay does not support rescaling the overlay stream.
                // We need to use the software scaling in this case instead of native subscale.
                // Scale Filter - https://ffmpeg.org/ffmpeg-filters.html#scale_005fcuda
                if (!FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("scale_cuda"))
                {
                    step.Reason = "Ffmpeg does not include 'scale_cuda' filter";
                    return false;
                }

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// After the base configuration, makes a hardware subtitle overlay receive nv12 frames from the
    /// merged hardware scale/convert filter. An existing hardware colour conversion is retargeted
    /// to nv12; otherwise, if scaling runs in hardware, a new nv12 conversion step is inserted
    /// right after it. The overlay branch then finds nv12 already in place and skips its own
    /// scale_cuda.
    /// </summary>
    protected override void ConfigureProcessingPlan(ProcessingPlan processingPlan,
        ICodecDeviceCapabilities deviceCapabilities)
    {
        base.ConfigureProcessingPlan(processingPlan, deviceCapabilities);

        var subtitleOverlay = processingPlan.ProcessingSteps.FirstOrDefault(e => e.Demand is SubtitleOverlayDemand);
        var colorConversion = processingPlan.ProcessingSteps.FirstOrDefault(e => e.Demand is ColorConversionDemand);
        var scaling = processingPlan.ProcessingSteps.FirstOrDefault(e => e.Demand is ScalingDemand);

        // If Cuda can do ColorConversion, the Scaling is likely possible too.
        if (subtitleOverlay is not null &&
            subtitleOverlay.WillDoInHardware)
        {
            if (colorConversion is not null && colorConversion.WillDoInHardware)
            {
                if (colorConversion.Demand is ColorConversionDemand colorConversionDemand)
                {
                    // Overrides whatever output format the demand had, so tone mapping or other
                    // format targets are replaced by nv12 in this case.
                    colorConversionDemand.OutputColorFormat = ColorFormats.nv12;
                }
            }
            else if (scaling is not null && scaling.WillDoInHardware)
            {
                // Cuda can do Scaling to NV12. We need to add this as a color conversion demand.
                colorConversion = new ProcessingStep(new ColorConversionDemand
                {
                    OutputColorFormat = ColorFormats.nv12,
                    BitDepth = 8
                });
                // Both flags are set directly because this step is created after the base
                // configuration has run.
                colorConversion.CanDoInHardware = true;
                colorConversion.WillDoInHardware = true;
     
                // the entire nvidia pipeline that's capable of doing hardware decode is capable of doing 8-bit software decode to 8-bit hardware (p010) anyway
                // If the requested format is an 8-bit format, the validation step doesnt happen at all and this step goes on to the ffmpeg command
                // as a placebo without many consquences, but does cause some pipelien steps to not get setup correctly causing a crash when setting parameters.
                // it doesnt hurt to validate the bit depth on this step regardless.

                var index = processingPlan.IndexOf(scaling);
                processingPlan.Insert(index + 1, colorConversion);
            }
        }
    }

    /// <summary>
    /// Defines both the step order used when the plan is created and the demand types
    /// SupportsProcessing accepts; a new array is returned on every access.
    /// </summary>
    protected override Type[] ProcessingOrder => new[]
    {
        // We can't transpose using CUDA so we'll use software for that
        typeof(DeinterlaceDemand),
        typeof(RotationDemand),
        typeof(ScalingDemand),
        typeof(ColorConversionDemand),
        typeof(SubtitleBurnInDemand),
        typeof(SubtitleOverlayDemand)
    };

    protected override void EnsureSoftwareContext(StateTrackingFilterBuilder filterBuilder)
    {
        filterBuilder.EnsureSoftwareContext();
    }

    /// <summary>
    /// hwupload_cuda is passed as the upload filter only when ffmpeg reports it; otherwise null is
    /// passed and the builder gets no upload filter.
    /// </summary>
    protected override void EnsureHardwareContext(StateTrackingFilterBuilder filterBuilder)
    {
        VideoFilterBase? upload = null;
        if (FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("hwupload_cuda"))
        {
            upload = new hwupload_cuda();
        }

        filterBuilder.EnsureHardwareContext(HardwareContexts.CUDA, extraHwFrames: null, uploadFilter: upload);
    }

    /// <summary>
    /// The input can stay in hardware only when the decoder is also NvEncDec; any other decoder
    /// forces software input, and the reason names both frameworks.
    /// </summary>
    protected override void CheckInputStep(ProcessingStep inputStep, VideoEncoderBase videoEncoder,
        VideoDecoderBase videoDecoder)
    {
        // Cuda doesn't use problematic pixel formats it can just use P010.
        if (videoDecoder.SecondaryFramework == SecondaryFrameworks.NvEncDec)
        {
            inputStep.CanDoInHardware = true;
            inputStep.Reason = "Matching hardware context";
        }
        else
        {
            inputStep.CanDoInHardware = false;
            inputStep.Reason = string.Format(CultureInfo.InvariantCulture,
                "Incompatible hardware context. (Decoder: {0}, Encoder {1}",
                videoDecoder.SecondaryFramework,
                videoEncoder.SecondaryFramework);
        }
    }

    /// <summary>
    /// Called first by SetupVideoCodecs; rejects a null encoder and any encoder whose framework is
    /// not NvEncDec.
    /// </summary>
    protected override void CheckRequirements(ConfiguredVideoEncoder videoEncoder)
    {
        // This should never happen since the FilterableVideoEncoder class is resolved from the decoder records.
        ArgumentNullException.ThrowIfNull(videoEncoder);

        if (videoEncoder.Codec.SecondaryFramework != SecondaryFrameworks.NvEncDec)
        {
            throw new InvalidOperationException("PipelineBuilderNvidia requires an Nvidia encoder");
        }
    }
}
