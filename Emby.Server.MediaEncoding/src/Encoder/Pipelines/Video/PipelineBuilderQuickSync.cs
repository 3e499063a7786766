/*
 * Builds the ffmpeg video encode and filter graph for a transcode whose encoder runs on QuickSync.
 * SetupVideoCodecs must run first: it checks the encoder, sets encoder options, builds and
 * configures a processing plan from ProcessingOrder, and sets up the decoder and, when needed, a
 * separate filtering device. The plan it returns is passed to SetupVideoProcessing. That method
 * appends hardware filters for deinterlace, scaling, rotation and colour conversion or tone
 * mapping, then software filters and subtitle overlays, and finally connects the encoder output.
 * The overrides at the end report which demands are supported, which may run on QSV surfaces, and
 * whether decoded frames can go straight to the encoder's device. Decisions along the way read the
 * filter builder's current hardware context and software pixel format, so the order in which
 * filters are appended matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Output;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Configuration.ToneMapping;
using Emby.Server.MediaEncoding.Configuration.ToneMapping.OpenCl;
using Emby.Server.MediaEncoding.Configuration.ToneMapping.QuickSync;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing;
using Emby.Server.MediaEncoding.Encoder.Pipelines.FilterBuilder;
using Emby.Server.MediaEncoding.Encoder.Pipelines.ProcessingSteps;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles.Filters;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Video;
using MediaBrowser.Controller;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Entities;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video;

/// <summary>
/// The hardware context is always QSV. Software filters are wrapped by the builder's context
/// switches, and OpenCL tone mapping is linked in through hwmap.
/// </summary>
public sealed class PipelineBuilderQuickSync : PipelineBuilderBase
{
    public PipelineBuilderQuickSync(
        IFfmpegManager ffmpegManager,
        ValidationLog log,
        ToneMapOptions toneMapOptions,
        EncodingDiagnosticOptions diagnosticOptions,
        IServerApplicationHost applicationHost)
        : base(ffmpegManager, log, toneMapOptions, diagnosticOptions, applicationHost)
    {
    }

    /// <summary>
    /// Extra frames requested for the QSV pool when frames are uploaded, and for graphic subtitle
    /// uploads. The final encoder handoff and text subtitle uploads use 32, and reverse hwmaps use
    /// 16.
    /// </summary>
    private const int ExtraHardwareFramesCount = 64;

    /// <summary>
    /// Returns the plan whose InputStep and ProcessingSteps carry the WillDoInHardware flags that
    /// SetupVideoProcessing branches on.
    /// </summary>
    public override ProcessingPlan SetupVideoCodecs(
        DemandsList demands,
        Ffmpeg.Model.FfmpegCommand command,
        ConfiguredVideoDecoder videoDecoder,
        ConfiguredVideoEncoder videoEncoder,
        StateTrackingFilterBuilder filterBuilder)
    {
        // Runs before anything is written to the command, so a null or non-QuickSync encoder
        // throws and leaves the command untouched.
        CheckRequirements(videoEncoder);

        command.Output0.Video0.Encoder = videoEncoder.Codec.CreateFfmpegEncoder();
        videoEncoder.Codec.SetEncoderParameters(command, videoEncoder.EncoderParameters, demands);

        // ProcessingOrder fixes the order of steps in the plan, and therefore the order in which
        // the software loop in SetupVideoProcessing visits them.
        var processingPlan = CreateProcessingPlan(demands, videoDecoder.Codec, videoEncoder.Codec, ProcessingOrder);
        ConfigureProcessingPlan(processingPlan, videoEncoder.Codec.CodecDeviceInfo.Capabilities);

        // The decoder is told whether its frames stay on the GPU, which the input step decided
        // through CheckInputStep.
        videoDecoder.Codec.SetupVideoDecoder(demands, command, command.Input0.Video0, processingPlan.InputStep.WillDoInHardware);

        // no separate filtering device is needed when a QuickSync decoder already delivers hardware frames
        if (!processingPlan.InputStep.WillDoInHardware || videoDecoder.Codec.SecondaryFramework != SecondaryFrameworks.QuickSync)
        {
            // Runs when decoding happens in software, or when the decoder does not use QuickSync
            // as its secondary framework.
            videoEncoder.Codec.CommandGenerator.SetupHardwareDeviceForFiltering(videoEncoder.Codec, videoEncoder.EncoderParameters, command);
        }

        return processingPlan;
    }

    public override void SetupVideoProcessing(
        ProcessingPlan processingPlan,
        DemandsList demands,
        Ffmpeg.Model.FfmpegCommand command,
        ConfiguredVideoDecoder videoDecoder,
        ConfiguredVideoEncoder videoEncoder,
        StateTrackingFilterBuilder filterBuilder)
    {
        // The encoder was assigned to this stream in SetupVideoCodecs, and the filter chain is
        // connected to it at the end.
        OutputStreamVideo videoOutput = command.Output0.Video0;

        // Only these four demand types, when marked for hardware, are handled by the QSV block
        // below. Everything else, including both subtitle demands, goes to the loop that follows.
        List<ProcessingStep> hardwareVideoProcessing = [.. processingPlan.ProcessingSteps.Where(e => e.WillDoInHardware && (e.Demand is DeinterlaceDemand || e.Demand is ScalingDemand || e.Demand is RotationDemand || e.Demand is ColorConversionDemand))];
        // Keeps the plan's order, so steps that stay in software and subtitle steps are processed
        // in the sequence ProcessingOrder gave them.
        List<ProcessingStep> nonVideoProcessing = [.. processingPlan.ProcessingSteps.Except(hardwareVideoProcessing)];
        // Set when frames are moved into an OpenCL context for tone mapping. It means a reverse
        // hwmap back to QSV is still owed before any QSV overlay or the encoder.
        bool requiresHwmapDownload = false;

        if (hardwareVideoProcessing.Count > 0)
        {
            // Deinterlace and scaling are read from the whole demand list, while rotation and
            // colour conversion come only from the hardware steps.
            var deinterlaceDemand = demands.Get<DeinterlaceDemand>();
            var rotationDemand = hardwareVideoProcessing.Select(e => e.Demand).OfType<RotationDemand>().FirstOrDefault();
            var scalingDemand = demands.Get<ScalingDemand>();
            var colorconvertDemand = hardwareVideoProcessing.Where(e => e.Demand is ColorConversionDemand).Select(e => e.Demand).Cast<ColorConversionDemand>().FirstOrDefault();

            if (deinterlaceDemand is not null || scalingDemand is not null || rotationDemand is not null || colorconvertDemand is not null)
            {
                // Deinterlace, scaling and format changes collect on this single pending vpp_qsv,
                // which is appended later than standalone filters. As a result a hardware
                // rotation, which is appended at once, comes before it in the graph.
                vpp_qsv? vppFilterTop = null;
                // Holds the OpenCL tone-mapping filter when one is chosen. It is appended after
                // the vpp and behind an hwmap into OpenCL.
                VideoFilterBase? openClFilterBottom = null;

                if (deinterlaceDemand is not null)
                {
                    // When VPP may be used, deinterlacing becomes an option on the pending
                    // vpp_qsv. Otherwise a standalone deinterlace_qsv is appended right away.
                    if (SupportsVppScaling(videoDecoder, videoEncoder))
                    {
                        vppFilterTop = new vpp_qsv();
                        vppFilterTop.deinterlace = vpp_qsv.deinterlaceEnum.advanced;
                    }
                    else
                    {
                        var deinterlaceFilter = new deinterlace_qsv();
                        deinterlaceFilter.mode = deinterlace_qsv.modeEnum.advanced;
                        EnsureHardwareContext(filterBuilder);
                        filterBuilder.Append(deinterlaceFilter);
                    }
                }

                if (scalingDemand is not null)
                {
                    if (SupportsVppScaling(videoDecoder, videoEncoder))
                    {
                        // Reuses the vpp already created for deinterlacing, so both operations run
                        // in one filter instance.
                        vppFilterTop ??= new vpp_qsv();
                        vppFilterTop.width = scalingDemand.Width;
                        vppFilterTop.height = scalingDemand.Height;
                    }
                    else
                    {
                        // This fallback appends scale_qsv immediately, so it follows any
                        // standalone deinterlace_qsv in the graph.
                        var scaleFilter = new scale_qsv();
                        scaleFilter.Width = scalingDemand.Width;
                        scaleFilter.Height = scalingDemand.Height;
                        EnsureHardwareContext(filterBuilder);
                        filterBuilder.Append(scaleFilter);
                    }
                }

                if (rotationDemand is not null)
                {
                    var rotateFilter = new vpp_qsv();
                    // C# remainder keeps the sign of the dividend. For example, 450 gives 90
                    // (clockwise), while -450 gives -90 (counter-clockwise). Angles that match no
                    // case leave transpose unset.
                    switch (rotationDemand.RotationAngle % 360)
                    {
                        case 90:
                        case -270:
                            rotateFilter.transpose = vpp_qsv.transposeEnum.clock;
                            break;
                        case 180:
                        case -180:
                            rotateFilter.transpose = vpp_qsv.transposeEnum.reversal;
                            break;
                        case 270:
                        case -90:
                            rotateFilter.transpose = vpp_qsv.transposeEnum.cclock;
                            break;
                    }

                    EnsureHardwareContext(filterBuilder);
                    filterBuilder.Append(rotateFilter);
                }

                if (colorconvertDemand is not null)
                {
                    // VPP cannot convert to nv12
                    // To do software based color conversion we need to transfer the frames back to system memory
                    // Conversion from p010 to nv12 is not recommended since all the additional color information is lost and the result would look washed out.
                    if (colorconvertDemand.OutputColorFormat.HasValue)
                    {
                        // Target software pixel format inside the QSV context for the requested
                        // output colour format. Nothing is added when the frames are already in
                        // that format.
                        var to = HardwareColorHelper.GetSwPixelFormatInHwContext(HardwareContexts.QSV, colorconvertDemand.OutputColorFormat.Value, Log);
                        if (filterBuilder.CurrentState.SwPixelFormat != to)
                        {
                            // The else-if chain below picks at most one tone-mapping method. The
                            // first four branches only log why tone mapping is skipped, which
                            // leaves openClFilterBottom null, so the plain VPP format conversion
                            // further down is used.
                            QuickSyncToneMapOptions qsvToneMapOptions = ToneMapOptions.HardwareToneMapOptions.QuickSyncToneMapOptions;
                            // driver based tone mapping
                            if (colorconvertDemand.IsToneMappingDesired)
                            {
                                if (!ToneMapOptions.EnableHardwareToneMapping)
                                {
                                    Log.AddInfo("Tone Mapping would be desired, but hardware tone mapping is disabled");
                                }
                                else if (qsvToneMapOptions.QuickSyncToneMapVariant == QuickSyncToneMapVariants.None)
                                {
                                    Log.AddInfo("Tone Mapping would be desired, but the method is set to 'None'");
                                }
                                else if (qsvToneMapOptions.QuickSyncToneMapVariant == QuickSyncToneMapVariants.SuperT && !FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("supertonemap_opencl"))
                                {
                                    Log.AddWarning("Tone Mapping would be desired, but the required filter is missing in ffmpeg");
                                }
                                else if (videoEncoder.Codec.CodecDeviceInfo?.HardwareContextFramework == SecondaryFrameworks.D3d11va)
                                {
                                    Log.AddWarning("Tone Mapping would be desired, but QuickSync tone mapping requires the 'D3D11' codec versions. D3D9 Adapter: " + videoEncoder.Codec.CodecDeviceInfo.Adapter.ToString("D", System.Globalization.CultureInfo.InvariantCulture));
                                }
                                else if (qsvToneMapOptions.QuickSyncToneMapVariant == QuickSyncToneMapVariants.ExtraT)
                                {
                                    // Adds a parameterless scale_qsv only when there is no pending
                                    // vpp and frames are not yet in a QSV context.
                                    if (vppFilterTop is null && filterBuilder.CurrentState.HardwareContext != HardwareContexts.QSV)
                                    {
                                        // hwmap expects the input to remain on hw so we apply a dummy filter
                                        EnsureHardwareContext(filterBuilder);
                                        filterBuilder.Append(new scale_qsv());
                                    }
                                    else if (vppFilterTop is not null)
                                    {
                                        // Exact match only. Any other API version, or a decoder
                                        // without device info, leaves async_depth at the filter
                                        // default.
                                        if (videoDecoder.Codec.CodecDeviceInfo?.ApiVersion == new Version("1.255"))
                                        {
                                            vppFilterTop.async_depth = 8;
                                        }
                                    }

                                    OpenClToneMapOptions openClToneMapOptions = qsvToneMapOptions.QuickSyncOpenClToneMapOptions;
                                    var openClVppFilter = new tonemap_opencl();
                                    openClFilterBottom = openClVppFilter;
                                    // tonemap_opencl itself produces the final target format, so
                                    // in this variant no VPP format conversion is scheduled.
                                    openClVppFilter.format = to;
                                    openClVppFilter.tonemap = (tonemap_opencl.tonemapEnum)openClToneMapOptions.OpenClToneMapAlgorithm;
                                    if (openClToneMapOptions.DesaturationStrength.HasValue)
                                    {
                                        openClVppFilter.desat = openClToneMapOptions.DesaturationStrength.Value;
                                    }
                                    else
                                    {
                                        // Filter default is 0.5 but you almost definitely don't want that
                                        openClVppFilter.desat = 0.0;
                                    }

                                    // Left unset when no parameter is configured, so the filter
                                    // keeps its own default.
                                    if (openClToneMapOptions.TonemapParameter.HasValue)
                                    {
                                        openClVppFilter.param = openClToneMapOptions.TonemapParameter.Value;
                                    }
                                }
                                else if (qsvToneMapOptions.QuickSyncToneMapVariant == QuickSyncToneMapVariants.SuperT)
                                {
                                    OpenClToneMapOptions openClToneMapOptions = qsvToneMapOptions.QuickSyncOpenClToneMapOptions;

                                    // In this variant the vpp always exists. It converts to the
                                    // vaapi_vld format that supertonemap_opencl is also set to
                                    // output. That format is later turned into p010 by a vpp_qsv
                                    // before any QSV overlay and before the encoder.
                                    vppFilterTop ??= new vpp_qsv();
                                    vppFilterTop.format = ColorFormats.vaapi_vld.ToString();

                                    // Same exact-version check as in the ExtraT branch.
                                    if (videoDecoder.Codec.CodecDeviceInfo?.ApiVersion == new Version("1.255"))
                                    {
                                        vppFilterTop.async_depth = 8;
                                    }

                                    var supertonemapFilter = new supertonemap_opencl();
                                    openClFilterBottom = supertonemapFilter;
                                    supertonemapFilter.format = ColorFormats.vaapi_vld;
                                    supertonemapFilter.tonemap = (supertonemap_opencl.tonemapEnum)openClToneMapOptions.OpenClToneMapAlgorithm;
                                    if (openClToneMapOptions.DesaturationStrength.HasValue)
                                    {
                                        supertonemapFilter.desat = openClToneMapOptions.DesaturationStrength.Value;
                                    }
                                    else
                                    {
                                        // Filter default is 0.5 but you almost definitely don't want that
                                        supertonemapFilter.desat = 0.0;
                                    }

                                    if (openClToneMapOptions.TonemapParameter.HasValue)
                                    {
                                        supertonemapFilter.param = openClToneMapOptions.TonemapParameter.Value;
                                    }
                                }
                            }


                            // in surface based tonemapping, this is our final step
                            if (openClFilterBottom is null)
                            {
                                // our final step before downloading the frames to sys memory is tonemapping, so we need qsv surfaces
                                if (vppFilterTop is not null)
                                {
                                    EnsureHardwareContext(filterBuilder);
                                    filterBuilder.Append(vppFilterTop);
                                }

                                vppFilterTop = new vpp_qsv();
                                vppFilterTop.format = to.ToString();
                            }
                        }
                    }
                }

                // if vpp is the tonemapping output, it may have been created without conversion options anyway
                if (vppFilterTop is not null)
                {
                    // Appends whichever vpp is still pending: the combined deinterlace and scale
                    // filter, the SuperT input filter, or the format-only converter.
                    EnsureHardwareContext(filterBuilder);
                    filterBuilder.Append(vppFilterTop);
                }

                if (openClFilterBottom is not null)
                {
                    // for surface based tonemapping, we had to add a setparams to get higher quality tonemapping
                    if (vppFilterTop is not null)
                    {
                        // Reached only through the colour conversion branch, the only place
                        // openClFilterBottom is assigned, so colorconvertDemand is not null here.
                        // In ExtraT without a pending vpp, no setparams is added.
                        var setParamsFilter = CreateSetParamsFilterFromVideoStream(colorconvertDemand!.SourceVideo);
                        filterBuilder.Append(setParamsFilter);
                    }

                    // openCl filters expect sw surfaces but the decoder provided hw surfaces, so we add a linking filter
                    filterBuilder.Append(new hwmap() { derive_device = "opencl", mode = hwmap.modeEnum.read });

                    // From here on the frames live in OpenCL. The flag makes later QSV consumers
                    // map them back first.
                    filterBuilder.Append(openClFilterBottom);
                    requiresHwmapDownload = true;
                }
            }
        }

        // Supplies the output size that the subtitle chains render against. It is null when no
        // such demand exists.
        var overlayDemand = demands.Get<VideoOutputDemand>();

        // Hardware-capable video steps were taken out above, so a video step still marked for
        // hardware here means the plan and the QSV block disagree, and the loop throws rather than
        // build a wrong graph.
        foreach (var step in nonVideoProcessing)
        {
            switch (step.Demand)
            {
                case DeinterlaceDemand deinterlaceDemand:
                    if (step.WillDoInHardware)
                    {
                        throw new InvalidOperationException("Deinterlace is not suppported in hardware");
                    }

                    // The software helpers below are assumed to switch the builder's context
                    // themselves; this loop does not call EnsureSoftwareContext before them.
                    AddSoftwareDeinterlacingFilter(filterBuilder, deinterlaceDemand);
                    break;

                case RotationDemand rotationDemand:
                    if (step.WillDoInHardware)
                    {
                        throw new InvalidOperationException("Rotation is not suppported in hardware");
                    }

                    AddSoftwareRotationFilter(filterBuilder, rotationDemand);
                    break;

                case ScalingDemand scalingDemand:
                    if (step.WillDoInHardware)
                    {
                        throw new InvalidOperationException("Scaling is not suppported in hardware");
                    }

                    AddSoftwareScalingFilter(filterBuilder, scalingDemand);
                    break;

                case ColorConversionDemand colorconvertDemand:
                    if (step.WillDoInHardware)
                    {
                        throw new InvalidOperationException("ColorConversion is not suppported in hardware");
                    }

                    AddSoftwareColorConversionFilter(colorconvertDemand, filterBuilder);
                    break;

                case SubtitleBurnInDemand subtitleBurnIn:
                    // If the frames are in system memory at this point, the step is moved to
                    // software instead of uploading just to overlay subtitles. The reason is
                    // recorded on the step for the plan log.
                    if (filterBuilder.CurrentState.HardwareContext == HardwareContexts.None)
                    {
                        step.WillDoInHardware = false;
                        step.Reason = "Better performance when staying in SW context";
                    }

                    if (step.WillDoInHardware)
                    {
                        // reverse map if needed
                        if (requiresHwmapDownload && filterBuilder.CurrentState.HardwareContext != HardwareContexts.None)
                        {
                            // Maps the OpenCL frames back into QSV. Clearing the flag stops the
                            // final block from adding a second reverse hwmap.
                            filterBuilder.Append(new hwmap()
                            {
                                derive_device = "qsv",
                                reverse = 1,
                                extra_hw_frames = 16,
                                mode = hwmap.modeEnum.write
                            });
                            requiresHwmapDownload = false;
                        }
                        else
                        {
                            EnsureHardwareContext(filterBuilder);
                        }

                        // Overlay-QSV requires p010 which is produced by the tonemapping filter in HDR->SDR conversations
                        // in SDR->SDR transcodings, we need to convert the output back into p010le
                        if (filterBuilder.CurrentState.SwPixelFormat == ColorFormats.vaapi_vld)
                        {
                            filterBuilder.Append(new vpp_qsv()
                            {
                                format = ColorFormats.p010.ToString()
                            });
                        }
                        else if (hardwareVideoProcessing.Count == 0)
                        {
                            filterBuilder.Append(new scale_qsv());
                        }

                        // QSV overlay requires dimensions with a multiple of 32, otherwise the frame gets distorted
                        var outputSize = overlayDemand?.OutputSize;
                        if (outputSize.HasValue)
                        {
                            var o = outputSize.Value;
                            // Rounds each dimension down to a multiple of 32. For example,
                            // 1920x1080 becomes 1920x1056, since 1080 % 32 is 24, and 1280x720
                            // becomes 1280x704.
                            outputSize = new Resolution(o.Width - o.Width % 32, o.Height - o.Height % 32);
                        }

                        var subtitleChain = CreateTextSubtitleChain(command, filterBuilder, subtitleBurnIn, outputSize, demands);

                        // The rendered text subtitles are converted to BGRA, keeping their alpha,
                        // and uploaded to QSV surfaces so overlay_qsv can blend them with the
                        // hardware video.
                        subtitleChain.Append(new format()
                        {
                            pix_fmts = ColorFormats.bgra.ToString()
                        });

                        // Uses 32 extra frames here, against 64 for graphic subtitles further
                        // down.
                        subtitleChain.Append(new hwupload()
                        {
                            extra_hw_frames = 32
                        });

                        // Centres the subtitle image horizontally and aligns it to the bottom
                        // edge. shortest ends the output with the shorter input.
                        var overlay = new overlay_qsv()
                        {
                            x = "(W-w)/2",
                            y = "(H-h)",
                            repeatlast = false,
                            shortest = true,
                        };

                        filterBuilder.Append(overlay);

                        // Input 0 is the main video chain appended above, and input 1 takes the
                        // uploaded subtitle frames.
                        subtitleChain.ConnectToFilter(overlay.Inputs[1]);
                    }
                    else
                    {
                        // Used after a step is moved to software above, or when
                        // SupportsProcessingInHardware refused the burn-in.
                        AddSoftwareSubtitleBurnInFilter(command, filterBuilder, subtitleBurnIn, demands);
                    }

                    break;

                case SubtitleOverlayDemand subtitleOverlay:
                    // Same rule as for text burn-in: frames already in system memory keep the
                    // overlay in software.
                    if (filterBuilder.CurrentState.HardwareContext == HardwareContexts.None)
                    {
                        step.WillDoInHardware = false;
                        step.Reason = "Better performance when staying in SW context";
                    }

                    if (step.WillDoInHardware)
                    {
                        // reverse map if needed
                        if (requiresHwmapDownload && filterBuilder.CurrentState.HardwareContext != HardwareContexts.None)
                        {
                            filterBuilder.Append(new hwmap()
                            {
                                derive_device = "qsv",
                                reverse = 1,
                                extra_hw_frames = 16,
                                mode = hwmap.modeEnum.write
                            });
                            requiresHwmapDownload = false;
                        }
                        else
                        {
                            EnsureHardwareContext(filterBuilder);
                        }

                        // Overlay-QSV requires p010 which is produced by the tonemapping filter in HDR->SDR conversations
                        // in SDR->SDR transcodings, we need to convert the output back into p010le
                        if (filterBuilder.CurrentState.SwPixelFormat == ColorFormats.vaapi_vld)
                        {
                            filterBuilder.Append(new vpp_qsv()
                            {
                                format = ColorFormats.p010.ToString()
                            });
                        }
                        else if (hardwareVideoProcessing.Count == 0)
                        {
                            filterBuilder.Append(new scale_qsv());
                        }

                        // QSV overlay requires dimensions with a multiple of 32, otherwise the frame gets distorted
                        var outputSize = overlayDemand?.OutputSize;
                        if (outputSize.HasValue)
                        {
                            var o = outputSize.Value;
                            outputSize = new Resolution(o.Width - o.Width % 32, o.Height - o.Height % 32);
                        }

                        // subscale is used only when ffmpeg provides it and subtitle filtering is
                        // not disabled for this demand. The result is passed twice to
                        // CreateGraphicSubtitleChain.
                        var useSubscale = FfmpegManager.FfmpegCapabilities.SubtitleFilters.ContainsKey("subscale") & !DisableSubtitleFiltering(subtitleOverlay);

                        var subtitleChain = CreateGraphicSubtitleChain(
                            command,
                            subtitleOverlay,
                            outputSize,
                            true,
                            useSubscale,
                            useSubscale);

                        // Graphic subtitle frames are uploaded with the class-wide 64 extra
                        // frames.
                        subtitleChain.Append(new hwupload()
                        {
                            extra_hw_frames = ExtraHardwareFramesCount
                        });

                        // Same placement as the text overlay, but repeatlast is not set here.
                        var overlay = new overlay_qsv()
                        {
                            x = "(W-w)/2",
                            y = "(H-h)",
                            shortest = true,
                        };

                        filterBuilder.Append(overlay);

                        subtitleChain.ConnectToFilter(overlay.Inputs[1]);
                    }
                    else
                    {
                        // shouldn't happen with graphical subtitles
                        var useSubscale = FfmpegManager.FfmpegCapabilities.SubtitleFilters.ContainsKey("subscale") & !DisableSubtitleFiltering(subtitleOverlay);
                        // The software overlay works on frames in system memory, so the context is
                        // switched before the chain is attached.
                        EnsureSoftwareContext(filterBuilder);

                        var subtitleChain = CreateGraphicSubtitleChain(
                            command,
                            subtitleOverlay,
                            overlayDemand?.OutputSize,
                            true,
                            useSubscale,
                            useSubscale);

                        var overlay = new overlay()
                        {
                            x = "(W-w)/2",
                            y = "(H-h)",
                            repeatlast = false
                        };

                        filterBuilder.Append(overlay);

                        subtitleChain.ConnectToFilter(overlay.Inputs[1]);
                    }

                    break;
            }
        }

        // resulting stream is hwmapped qsv, but last filter is vpp so we hwmap back first
        if (requiresHwmapDownload && filterBuilder.CurrentState.HardwareContext != HardwareContexts.None)
        {
            // Still owed when OpenCL tone mapping ran and no hardware subtitle overlay consumed
            // the flag. Frames go back to QSV surfaces before the encoder.
            filterBuilder.Append(new hwmap()
            {
                derive_device = "qsv",
                reverse = 1,
                extra_hw_frames = 16,
                mode = hwmap.modeEnum.write
            });
        }

        if (filterBuilder.CurrentState.HardwareContext != HardwareContexts.QSV)
        {
            // The QuickSync encoder takes QSV frames, so a graph that ended in software is
            // uploaded here with 32 extra frames.
            filterBuilder.EnsureHardwareContext(HardwareContexts.QSV, 32);
        }

        // A SuperT result with no subtitle overlay still carries vaapi_vld. It is converted to
        // p010 before the encoder.
        if (filterBuilder.CurrentState.SwPixelFormat == ColorFormats.vaapi_vld && filterBuilder.CurrentState.HardwareContext != HardwareContexts.None)
        {
            filterBuilder.Append(new vpp_qsv()
            {
                format = ColorFormats.p010.ToString()
            });
        }

        filterBuilder.ConnectOutput(videoOutput, videoEncoder.Codec);

        // Logging happens last, so the log shows the final WillDoInHardware flags and reasons,
        // including subtitle steps moved to software in the loop.
        processingPlan.LogProcessingPlan(Log);
        filterBuilder.LogProcessingStates();
    }

    /// <summary>
    /// Returns true when the decoder or the encoder uses QuickSync as its secondary framework with
    /// API version 1.19 or later. Version compares fields numerically, so 1.255 qualifies and 1.9
    /// does not. A null ApiVersion counts as unsupported.
    /// </summary>
    private bool SupportsVppScaling(ConfiguredVideoDecoder videoDecoder, ConfiguredVideoEncoder videoEncoder)
    {
        // The driver refuses to initialize the VPP filter if a MfxSession handle is present on a D3D11 device.
        // FFmpeg will set the handle for MfxHwH264/H265/MPEG2/VC1 decoders, but not for vaapi or d3d11va decoders.
        if (videoDecoder.Codec.SecondaryFramework == SecondaryFrameworks.QuickSync &&
            videoDecoder.Codec.CodecDeviceInfo.ApiVersion != null &&
            videoDecoder.Codec.CodecDeviceInfo.ApiVersion >= new Version(1, 19))
        {
            return true;
        }

        // same is true for encoding, don't know if this is fixed in MediaSDK 20.x
        if (videoEncoder.Codec.SecondaryFramework == SecondaryFrameworks.QuickSync &&
            videoEncoder.Codec.CodecDeviceInfo.ApiVersion != null &&
            videoEncoder.Codec.CodecDeviceInfo.ApiVersion >= new Version(1, 19))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Exact type match against ProcessingOrder, so a subclass of a listed demand type is reported
    /// as unsupported.
    /// </summary>
    protected override bool SupportsProcessing(VideoProcessingDemandBase demand, Codecs.VideoCodecs.Encoders.VideoEncoderBase videoEncoder, Codecs.VideoCodecs.Decoders.VideoDecoderBase videoDecoder)
    {
        return ProcessingOrder.Any(e => e == demand.GetType());
    }

    /// <summary>
    /// Scaling and deinterlacing are always allowed in hardware. The other types depend on ffmpeg's
    /// filter list, diagnostic options or codec capabilities, and any unlisted demand type stays in
    /// software.
    /// </summary>
    protected override bool SupportsProcessingInHardware(ProcessingStep step, VideoProcessingDemandBase demand, Codecs.VideoCodecs.Encoders.VideoEncoderBase videoEncoder, Codecs.VideoCodecs.Decoders.VideoDecoderBase videoDecoder)
    {
        switch (demand)
        {
            case ScalingDemand:
            case DeinterlaceDemand:
                return true;

            case RotationDemand rotation:
            {
                if (!FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("vpp_qsv"))
                {
                    step.Reason = "Ffmpeg does not include 'vpp_qsv' filter";
                    return false;
                }

                // Accepts only quarter turns after the signed remainder. For example, 0 and 45
                // return false and stay in software, while -270 is accepted as a clockwise turn.
                switch (rotation.RotationAngle % 360)
                {
                    case 90:
                    case -270:
                    case 180:
                    case -180:
                    case 270:
                    case -90:
                        return true;
                    default:
                        return false;
                }
            }

            case ColorConversionDemand:
                // With a QuickSync decoder, colour conversion is always allowed in hardware.
                // Otherwise the encoder must support 10-bit processing.
                if (videoDecoder.SecondaryFramework != SecondaryFrameworks.QuickSync)
                {
                    // p010 can be uploaded directly
                    if (!videoEncoder.CodecDeviceInfo.Capabilities.Supports10BitProcessing)
                    {
                        // in this case the qsv processing filter is required as an intermediary step to convert p010 to nv12
                        return false;
                    }
                }

                return true;

            case SubtitleBurnInDemand subtitleDemand:
            {
                // QSV specific diagnostic to force subtitle-overlay to software
                if (DiagnosticOptions.TranscodingOptions.DisableHardwareSubtitleOverlay)
                {
                    Log.AddWarning("Hardware-accelerated subtitle-overlay is disabled due to diagnostic option");
                    return false;
                }

                // generic diagnostic to fallback with subtitle-overlay
                if (DisableSubtitleFiltering(subtitleDemand))
                {
                    Log.AddWarning("Subtitle filtering is disabled via diagnostic option");
                    return false;
                }

                // Only this failure records a reason on the step. The diagnostic refusals above
                // only write warnings.
                if (!FfmpegManager.FfmpegCapabilities.SubtitleFilters.ContainsKey("textsub2video"))
                {
                    step.Reason = "Ffmpeg does not include 'textsub2video' filter";
                    return false;
                }

                return true;
            }

            // Unlike text burn-in, no check of the generic subtitle filtering switch is made here.
            // That switch only controls subscale use when the chain is built.
            case SubtitleOverlayDemand:
            {
                // QSV specific diagnostic to force subtitle-overlay to software
                if (DiagnosticOptions.TranscodingOptions.DisableHardwareSubtitleOverlay)
                {
                    Log.AddWarning("Hardware-accelerated subtitle-overlay is disabled due to diagnostic option");
                    return false;
                }

                if (!FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("overlay_qsv"))
                {
                    step.Reason = "Ffmpeg does not include 'overlay_qsv' filter";
                    return false;
                }

                return true;
            }

            default:
                return false;
        }
    }

    /// <summary>
    /// Passed to CreateProcessingPlan and used as the allow-list in SupportsProcessing. Reordering
    /// it changes both the step order and the order of filters in the graph.
    /// </summary>
    protected override Type[] ProcessingOrder => [
        typeof(DeinterlaceDemand),
        typeof(RotationDemand),
        typeof(ScalingDemand),
        typeof(ColorConversionDemand),
        typeof(SubtitleBurnInDemand),
        typeof(SubtitleOverlayDemand)];
        
    protected override void EnsureSoftwareContext(StateTrackingFilterBuilder filterBuilder)
    {
        filterBuilder.EnsureSoftwareContext();
    }

    protected override void EnsureHardwareContext(StateTrackingFilterBuilder filterBuilder)
    {
        // Every QSV upload made through this override asks for 64 extra frames.
        filterBuilder.EnsureHardwareContext(HardwareContexts.QSV, ExtraHardwareFramesCount);
    }

    /// <summary>
    /// Lets decoded frames go straight to the encoder only when both codecs report the same context
    /// framework and the same device. In that case CanDoInHardware is set and the method returns
    /// early. Every other combination, including missing device info, falls through to the software
    /// input at the end.
    /// </summary>
    protected override void CheckInputStep(ProcessingStep inputStep, Codecs.VideoCodecs.Encoders.VideoEncoderBase videoEncoder, Codecs.VideoCodecs.Decoders.VideoDecoderBase videoDecoder)
    {
        if (videoEncoder.CodecDeviceInfo is not null && videoEncoder.CodecDeviceInfo?.HardwareContextFramework == SecondaryFrameworks.D3d11va &&
            videoDecoder.CodecDeviceInfo?.HardwareContextFramework == SecondaryFrameworks.D3d11va)
        {
            // DX9 decoders need to be on the same adapter as the encoder
            if (videoEncoder.CodecDeviceInfo?.Adapter == videoDecoder.CodecDeviceInfo?.Adapter)
            {
                inputStep.CanDoInHardware = true;
                inputStep.Reason = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Same adapter Id ({0}), same hardware context (D3D9)", videoEncoder.CodecDeviceInfo?.Adapter);
                return;
            }
        }

        if (videoEncoder.CodecDeviceInfo is not null && videoEncoder.CodecDeviceInfo?.HardwareContextFramework == SecondaryFrameworks.DxVa &&
            videoDecoder.CodecDeviceInfo?.HardwareContextFramework == SecondaryFrameworks.DxVa)
        {
            // DX11 decoders need to be on the same adapter as the encoder
            if (videoEncoder.CodecDeviceInfo?.Adapter == videoDecoder.CodecDeviceInfo?.Adapter)
            {
                inputStep.CanDoInHardware = true;
                inputStep.Reason = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Same adapter Id ({0}), same hardware context (D3D11)", videoEncoder.CodecDeviceInfo?.Adapter);
                return;
            }
        }

        if (videoEncoder.CodecDeviceInfo is not null && videoEncoder.CodecDeviceInfo?.HardwareContextFramework == SecondaryFrameworks.VaApi &&
            videoDecoder.CodecDeviceInfo?.HardwareContextFramework == SecondaryFrameworks.VaApi)
        {
            // For VaApi, the encoder must report a non-empty DRM node that equals the decoder's.
            // An empty node always falls through to software input.
            if (videoEncoder.CodecDeviceInfo?.DrmNode.IsNotEmpty() == true)
            {
                // for linux, we only do hw-hw on the same adapter and require AppDRM Api
                if (videoEncoder.CodecDeviceInfo?.DrmNode == videoDecoder.CodecDeviceInfo?.DrmNode)
                {
                    inputStep.CanDoInHardware = true;
                    inputStep.Reason = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Same adapter ({0}), same hardware context (DRM Node)", videoEncoder.CodecDeviceInfo?.DrmNode);
                    return;
                }
            }
        }

        inputStep.CanDoInHardware = false;
        // The reason names both secondary frameworks, because the failed test may have been a
        // framework mismatch or a device mismatch.
        inputStep.Reason = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Incompatible hardware context. (Decoder: {0}, Encoder {1})", videoDecoder.SecondaryFramework, videoEncoder.SecondaryFramework);
    }

    protected override void CheckRequirements(ConfiguredVideoEncoder? videoEncoder)
    {
        // SetupVideoCodecs calls this first, so a null or non-QuickSync encoder stops the build
        // before any command fields are set.
        if (videoEncoder is null) throw new ArgumentNullException(nameof(videoEncoder));
        if (videoEncoder.Codec.SecondaryFramework != SecondaryFrameworks.QuickSync) throw new InvalidOperationException($"{nameof(PipelineBuilderQuickSync)} requires a QuickSync encoder");
    }
}
