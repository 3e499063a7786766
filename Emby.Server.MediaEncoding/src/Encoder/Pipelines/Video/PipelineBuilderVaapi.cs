/*
 * Builds the ffmpeg video filter graph for transcodes whose encoder is VAAPI, choosing per
 * processing step whether it runs on the GPU or in software. SetupVideoCodecs must run first: it
 * configures the encoder and decoder and returns the ProcessingPlan that SetupVideoProcessing then
 * turns into filters. Hardware scaling, colour conversion and rotation are grouped into one VAAPI
 * block. Any OpenCL tone mapping maps frames out of VAAPI and must be mapped back before subtitle
 * overlays or encoding. The local hwToneMappingApplied flag tracks that state. The overrides at
 * the end decide which demands are supported in hardware, how the filter chain switches into the
 * VAAPI context, and when decoded frames may stay on the GPU.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model;
using static Emby.Media.Model.DiagnosticsModel.FfmpegCapabilities;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Configuration.ToneMapping.Vaapi;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Pipelines.FilterBuilder;
using Emby.Server.MediaEncoding.Encoder.Pipelines.ProcessingSteps;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles.Filters;
using MediaBrowser.Controller;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Extensions;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Configuration.ToneMapping;
using Emby.Server.MediaEncoding.Configuration.ToneMapping.OpenCl;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Output;
using Emby.Media.Model.Types;
using Emby.Media.Common.Extensions;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video
{
    /// <summary>
    /// VAAPI-specific pipeline builder; the base class drives plan creation through the
    /// SupportsProcessing, SupportsProcessingInHardware, CheckInputStep and ProcessingOrder
    /// overrides below.
    /// </summary>
    public sealed class PipelineBuilderVaapi : PipelineBuilderBase
    {
        public PipelineBuilderVaapi(
            IFfmpegManager ffmpegManager,
            ValidationLog log,
            ToneMapOptions toneMapOptions,
            EncodingDiagnosticOptions diagnosticOptions,
            IServerApplicationHost applicationHost)
            : base(ffmpegManager, log, toneMapOptions, diagnosticOptions, applicationHost)
        {
        }

        /// <inheritdoc />
        public override ProcessingPlan SetupVideoCodecs(DemandsList demands, FfmpegCommand command, ConfiguredVideoDecoder videoDecoder, ConfiguredVideoEncoder videoEncoder, StateTrackingFilterBuilder filterBuilder)
        {
            // Fails fast before anything is written to the command if the encoder is not a VAAPI
            // encoder, so every later step can assume a VAAPI output context.
            CheckRequirements(videoEncoder);

            command.Output0.Video0.Encoder = videoEncoder.Codec.CreateFfmpegEncoder();

            videoEncoder.Codec.SetEncoderParameters(command, videoEncoder.EncoderParameters, demands);

            // The plan is built with this class's ProcessingOrder, so steps arrive in the fixed
            // order that SetupVideoProcessing expects: deinterlace first, subtitles last.
            ProcessingPlan processingPlan = CreateProcessingPlan(demands, videoDecoder.Codec, videoEncoder.Codec, ProcessingOrder);

            ConfigureProcessingPlan(processingPlan, videoEncoder.Codec.CodecDeviceInfo.Capabilities);

            // The decoder is told whether its output stays on the GPU, taken from the input step
            // decided by CheckInputStep.
            videoDecoder.Codec.SetupVideoDecoder(demands, command, command.Input0.Video0, processingPlan.InputStep.WillDoInHardware);

            // A filter hardware device is needed whenever frames enter the graph in system memory
            // or any step runs in software, because they must be uploaded back into VAAPI before
            // encoding.
            if (!processingPlan.InputStep.WillDoInHardware || processingPlan.ProcessingSteps.Any(e => !e.WillDoInHardware))
            {
               videoEncoder.Codec.CommandGenerator.SetupHardwareDeviceForFiltering(videoEncoder.Codec, videoEncoder.EncoderParameters, command);
            }

            return processingPlan;
        }

        /// <inheritdoc />
        public override void SetupVideoProcessing(ProcessingPlan processingPlan, DemandsList demands, FfmpegCommand command, ConfiguredVideoDecoder videoDecoder, ConfiguredVideoEncoder videoEncoder, StateTrackingFilterBuilder filterBuilder)
        {
               OutputStreamVideo outputStream = command.Output0.Video0;

            // Works on a copy of the plan's steps so handled steps can be removed without changing
            // the plan itself, which is logged at the end.
            List<ProcessingStep> fullProcessingSteps = processingPlan.ProcessingSteps.ToList();

            // Deinterlacing is only handled when it is the first step, which ProcessingOrder
            // guarantees if it is present. It runs before rotation and scaling, so it sees the
            // original interlaced frames.
            if (fullProcessingSteps.Count > 0 && fullProcessingSteps[0].Demand is DeinterlaceDemand deinterlaceDemand)
            {
                if (fullProcessingSteps[0].WillDoInHardware)
                {
                    EnsureHardwareContext(filterBuilder);
                    filterBuilder.Append(new deinterlace_vaapi());
                }
                else
                {
                    AddSoftwareDeinterlacingFilter(filterBuilder, deinterlaceDemand);
                }

                fullProcessingSteps.RemoveAt(0);
            }

            // A software rotation is applied here, before the hardware block, so rotation precedes
            // scaling even when rotation cannot be done on the GPU.
            ProcessingStep? softwareOnlyStep = fullProcessingSteps.FirstOrDefault(e => e.Demand is RotationDemand && !e.WillDoInHardware);
            if (softwareOnlyStep != null)
            {
                AddSoftwareRotationFilter(filterBuilder, (RotationDemand)softwareOnlyStep!.Demand);
                fullProcessingSteps.Remove(softwareOnlyStep);
            }

            // Collects the hardware steps that can be merged into one transpose/scale/tonemap
            // sequence; subtitle steps stay in fullProcessingSteps and are handled in the loop
            // further down.
            List<ProcessingStep> inHardwareSteps = fullProcessingSteps
                .Where(e => e.WillDoInHardware && (e.Demand is ScalingDemand || e.Demand is ColorConversionDemand || e.Demand is RotationDemand)).ToList();

            fullProcessingSteps = fullProcessingSteps.Except(inHardwareSteps).ToList();

            // Set when frames have been mapped into OpenCL for tone mapping. While true, the
            // frames must be mapped back to VAAPI with a reverse hwmap before any VAAPI filter or
            // the encoder.
            bool hwToneMappingApplied = false;
            if (inHardwareSteps.Count > 0)
            {
                transpose_vaapi? transposeFilter = null;
                scale_vaapi? scaleVaapiFilter = null;
                tonemap_opencl? openClTonemapFilter = null;
                tonemap_vaapi? vaapiTonemapFilter = null;

                EnsureHardwareContext(filterBuilder);

                // Filter parameters are read from the demand list, while inHardwareSteps decides
                // which of these filters are built.
                ScalingDemand? scalingDemand = demands.Get<ScalingDemand>();
                RotationDemand? rotationDemand = demands.Get<RotationDemand>();
                ColorConversionDemand? colorConversionDemand = demands.Get<ColorConversionDemand>();

                if (rotationDemand != null)
                {
                    if (inHardwareSteps.Any(e => e.Demand is RotationDemand))
                    {
                        transposeFilter = new transpose_vaapi();

                        // C# remainder keeps the sign of the angle, so 450 becomes 90 and -90
                        // stays -90; both signs are matched. An angle of 0 matches no case and
                        // leaves dir at its default.
                        switch (rotationDemand.RotationAngle % 360)
                        {
                            case 270 or -90:
                                transposeFilter.dir = transpose_vaapi.dirEnum.cclock;
                                break;
                            case 90 or -270:
                                transposeFilter.dir = transpose_vaapi.dirEnum.clock;
                                break;
                            case 180 or -180:
                                transposeFilter.dir = transpose_vaapi.dirEnum.reversal;
                                break;
                        }
                    }
                }

                if (scalingDemand != null)
                {
                    scaleVaapiFilter = new scale_vaapi();
                    scaleVaapiFilter.w = scalingDemand.Width;
                    scaleVaapiFilter.h = scalingDemand.Height;
                }

                if (colorConversionDemand != null && inHardwareSteps.Any(e => e.Demand is ColorConversionDemand))
                {
                    if (colorConversionDemand.OutputColorFormat.HasValue)
                    {
                        // Converts the requested output format into the software pixel format
                        // VAAPI uses for it. Conversion is skipped below when the current format
                        // already equals it.
                        ColorFormats outputPixelFormat = HardwareColorHelper.GetSwPixelFormatInHwContext(HardwareContexts.VAAPI, colorConversionDemand.OutputColorFormat.Value, Log);
                        if (filterBuilder.CurrentState.SwPixelFormat != outputPixelFormat)
                        {
                            VaapiToneMapOptions vaapi = ToneMapOptions.HardwareToneMapOptions.VaapiToneMapOptions;
                            OpenClToneMapOptions tonemapping = ToneMapOptions.HardwareToneMapOptions.VaapiToneMapOptions.VaapiOpenClToneMapOptions;
                            // Tone mapping is tried in this order: globally disabled, variant
                            // None, required filter missing, then ExtraT (OpenCL) or Native
                            // (VAAPI). Each earlier branch only logs and leaves both tonemap
                            // filters null.
                            if (colorConversionDemand.IsToneMappingDesired)
                            {
                                if (!ToneMapOptions.EnableHardwareToneMapping)
                                {
                                    Log.AddInfo("Tone Mapping would be desired, but hardware tone mapping is disabled");
                                }
                                else if (vaapi.VaapiToneMapVariant == VaapiToneMapVariants.None)
                                {
                                    Log.AddInfo("Tone Mapping would be desired, but VAAPI tone mapping mapping method is set to 'none'");
                                }
                                else if (vaapi.VaapiToneMapVariant == VaapiToneMapVariants.ExtraT && !FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("tonemap_opencl"))
                                {
                                    Log.AddWarning("Tone Mapping would be desired, but the required filter is missing in ffmpeg");
                                }
                                else if (vaapi.VaapiToneMapVariant == VaapiToneMapVariants.Native && !FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("tonemap_vaapi"))
                                {
                                    Log.AddWarning("Tone Mapping would be desired, but the required filter is missing in ffmpeg");
                                }
                                else if (vaapi.VaapiToneMapVariant == VaapiToneMapVariants.ExtraT)
                                {
                                    // Builds the OpenCL tonemapper. Its algorithm enum is cast
                                    // directly from the configured option, and desaturation and
                                    // the algorithm parameter are only set when configured,
                                    // otherwise the filter's own defaults apply.
                                    openClTonemapFilter = new tonemap_opencl();
                                    openClTonemapFilter.format = outputPixelFormat;
                                    openClTonemapFilter.tonemap = (tonemap_opencl.tonemapEnum)tonemapping.OpenClToneMapAlgorithm;
                                    if (tonemapping.DesaturationStrength.HasValue)
                                    {
                                        openClTonemapFilter.desat = tonemapping.DesaturationStrength.Value;
                                    }

                                    if (tonemapping.TonemapParameter.HasValue)
                                    {
                                        openClTonemapFilter.param = tonemapping.TonemapParameter.Value;
                                    }
                                }
                                else if (vaapi.VaapiToneMapVariant == VaapiToneMapVariants.Native)
                                {
                                    // Native VAAPI tone mapping always targets BT.709 primaries,
                                    // transfer and matrix, in the converted output format.
                                    vaapiTonemapFilter = new tonemap_vaapi();
                                    vaapiTonemapFilter.format = outputPixelFormat.ToString();
                                    vaapiTonemapFilter.primaries = ColorPrimaries.bt709.ToString();
                                    vaapiTonemapFilter.transfer = ColorTransfers.bt709.ToString();
                                    vaapiTonemapFilter.matrix = ColorSpaces.bt709.ToString();
                                }
                            }

                            // Without a tonemapper the colour conversion is done by scale_vaapi's
                            // format option; a format-only scaler is created if no scaling was
                            // requested.
                            if (openClTonemapFilter == null && vaapiTonemapFilter == null)
                            {
                                scaleVaapiFilter ??= new scale_vaapi();

                                scaleVaapiFilter.format = outputPixelFormat.ToString();
                            }
                        }
                    }
                }

                // Filters are appended in a fixed order: transpose, then scale, then tonemap. A
                // rotated frame is scaled to the target size after its width and height are
                // swapped.
                if (transposeFilter != null)
                {
                    EnsureHardwareContext(filterBuilder);
                    filterBuilder.Append(transposeFilter);
                }

                if (scaleVaapiFilter != null)
                {
                    EnsureHardwareContext(filterBuilder);
                    filterBuilder.Append(scaleVaapiFilter);
                }

                if (openClTonemapFilter != null)
                {
                    // With OpenCL tone mapping, p010 is set as the format of the scale_vaapi
                    // filter object appended above, so the tonemapper receives 10-bit frames.
                    if (scaleVaapiFilter != null)
                    {
                        scaleVaapiFilter.format = ColorFormats.p010.ToString();
                    }

                    // Maps the VAAPI frames into OpenCL for reading. From here on the frames live
                    // in the OpenCL context until a reverse hwmap to VAAPI is appended.
                    filterBuilder.Append(new hwmap
                    {
                        derive_device = "opencl",
                        mode = hwmap.modeEnum.read
                    });
                    filterBuilder.Append(openClTonemapFilter);

                    hwToneMappingApplied = true;
                }

                if (vaapiTonemapFilter != null)
                {
                    // tonemap_vaapi works on VAAPI frames directly, so it needs no mapping and
                    // does not set hwToneMappingApplied.
                    filterBuilder.Append(vaapiTonemapFilter);
                }
            }

            // The output size is used to size subtitle chains so they match the final video
            // resolution.
            VideoOutputDemand? videoOutputDemand = demands.Get<VideoOutputDemand>();

            // Handles what is left after the hardware block: software scaling and colour
            // conversion, then subtitle burn-in and overlay in ProcessingOrder order.
            foreach (ProcessingStep processingStep in fullProcessingSteps)
            {
                TranscodingDemandBase demand = processingStep.Demand;

                switch (demand)
                {
                    case ScalingDemand scalingDemand:
                        if (processingStep.WillDoInHardware)
                        {
                            // Hardware scaling should already have been consumed by
                            // inHardwareSteps; a hardware scaling step reaching this point is
                            // treated as an invalid plan.
                            throw new InvalidOperationException("Scaling is not suppported in hardware");
                        }

                        AddSoftwareScalingFilter(filterBuilder, scalingDemand);
                        break;

                    case ColorConversionDemand colorConversionDemand:
                        if (processingStep.WillDoInHardware)
                        {
                            throw new InvalidOperationException("ColorConversion is not suppported in hardware");
                        }

                        AddSoftwareColorConversionFilter(colorConversionDemand, filterBuilder);
                        break;

                    case Demands.VideoProcessing.SubtitleBurnInDemand subtitleBurnInDemand:
                        // If the chain is still in software at this point, the burn-in is switched
                        // to software so that frames are not uploaded to the GPU just for the
                        // overlay.
                        if (filterBuilder.CurrentState.HardwareContext == HardwareContexts.None)
                        {
                            processingStep.WillDoInHardware = false;
                            processingStep.Reason = "Better performance when staying in SW context";
                        }

                        if (processingStep.WillDoInHardware)
                        {
                            // After OpenCL tone mapping the frames are mapped back to VAAPI, with
                            // 16 extra frames for the overlay, and the flag is cleared so the
                            // final mapping is not added a second time.
                            if (hwToneMappingApplied && filterBuilder.CurrentState.HardwareContext != HardwareContexts.None)
                            {
                                filterBuilder.Append(new hwmap
                                {
                                    derive_device = "vaapi",
                                    reverse = 1,
                                    extra_hw_frames = 16,
                                    mode = hwmap.modeEnum.write
                                });

                                hwToneMappingApplied = false;
                            }
                            else
                            {
                                EnsureHardwareContext(filterBuilder);
                            }

                            // A bgra main input is converted to nv12 before it reaches
                            // overlay_vaapi.
                            if (filterBuilder.CurrentState.SwPixelFormat == ColorFormats.bgra)
                            {
                                filterBuilder.Append(new scale_vaapi
                                {
                                    format = ColorFormats.nv12.ToString()
                                });
                            }

                            Resolution? videoOutputResolution = videoOutputDemand?.OutputSize;

                            // Text subtitles are rendered in software, converted to bgra and
                            // uploaded to VAAPI, so the overlay can blend them with their alpha
                            // channel.
                            var chain = CreateTextSubtitleChain(command, filterBuilder, subtitleBurnInDemand, videoOutputResolution, demands);

                            chain.Append(new format
                            {
                                pix_fmts = ColorFormats.bgra.ToString()
                            });
                            chain.Append(new hwupload
                            {
                                extra_hw_frames = 8
                            });

                            // The last filter on the main chain gets 16 extra hardware frames, so
                            // that filter can hold more frames for the overlay.
                            if (filterBuilder.ChainOutput.Feature is VideoFilterBase chainOutputFilter)
                            {
                                chainOutputFilter.extra_hw_frames = 16;
                            }

                            // shortest ends the overlay with the shorter input, and
                            // repeatlast=false stops the last subtitle frame from being repeated
                            // after the subtitle stream ends.
                            var filter = new overlay_vaapi
                            {
                                alpha = 1,
                                repeatlast = false,
                                shortest = true
                            };

                            filterBuilder.Append(filter);
                            // Input 0 of the overlay is the main video appended above; input 1 is
                            // the subtitle chain.
                            chain.ConnectToFilter(filter.Inputs[1]);
                        }
                        else
                        {
                            // The software path handles text subtitle burn-in entirely in the base
                            // class.
                            AddSoftwareSubtitleBurnInFilter(command, filterBuilder, subtitleBurnInDemand, demands);
                        }

                        break;

                    case SubtitleOverlayDemand subtitleOverlayDemand:
                        // As for text burn-in, a step that finds the chain in software stays in
                        // software rather than forcing an upload.
                        if (filterBuilder.CurrentState.HardwareContext == HardwareContexts.None)
                        {
                            processingStep.WillDoInHardware = false;
                            processingStep.Reason = "Better performance when staying in SW context";
                        }

                        if (processingStep.WillDoInHardware)
                        {
                            if (hwToneMappingApplied && filterBuilder.CurrentState.HardwareContext != HardwareContexts.None)
                            {
                                filterBuilder.Append(new hwmap
                                {
                                    derive_device = "vaapi",
                                    reverse = 1,
                                    extra_hw_frames = 16,
                                    mode = hwmap.modeEnum.write
                                });

                                hwToneMappingApplied = false;
                            }
                            else
                            {
                                EnsureHardwareContext(filterBuilder);
                            }

                            // Unlike the text path, any format other than nv12 is converted here,
                            // not only bgra.
                            if (filterBuilder.CurrentState.SwPixelFormat != ColorFormats.nv12)
                            {
                                filterBuilder.Append(new scale_vaapi
                                {
                                    format = ColorFormats.nv12.ToString()
                                });
                            }

                            // Worked example for the rounding below: 1920x1080 becomes 1920x1056,
                            // since 1080 % 32 is 24, while 1920 is already a multiple of 32.
                            Resolution? videoOutputResolution = videoOutputDemand?.OutputSize;

                            // workaround for overlay_vaapi bug that can cause corruption on some inputs (tested with 4k HDR HEVC), adjust to be even in increments of 32
                            videoOutputResolution = videoOutputResolution != null
                                ? new Resolution(
                                    (videoOutputResolution.Value.Width - videoOutputResolution.Value.Width % 32),
                                    (videoOutputResolution.Value.Height - videoOutputResolution.Value.Height % 32))
                                : null;

                            // subscale is used only when ffmpeg offers it and filtering is not
                            // disabled for this demand. Because the operator is a
                            // non-short-circuit &, both sides are always evaluated.
                            bool enableSubscale = FfmpegManager.FfmpegCapabilities.SubtitleFilters.ContainsKey("subscale") & !DisableSubtitleFiltering(subtitleOverlayDemand);

                            // Builds the graphic subtitle chain at the rounded size; the same flag
                            // is passed for all three subscale-related arguments.
                            var chain = CreateGraphicSubtitleChain(command, subtitleOverlayDemand, videoOutputResolution, true, enableSubscale, enableSubscale);

                            chain.Append(new hwupload());

                            if (filterBuilder.ChainOutput.Feature is VideoFilterBase chainOutputFilter)
                            {
                                // The main chain's last filter gets 32 extra hardware frames
                                // before it is joined with the uploaded subtitle frames.
                                chainOutputFilter.extra_hw_frames = 32;
                            }

                            var filter = new overlay_vaapi
                            {
                                alpha = 1,
                                shortest = enableSubscale
                            };

                            filterBuilder.Append(filter);
                            chain.ConnectToFilter(filter.Inputs[1]);
                        }
                        else
                        {
                            // Software overlay needs system-memory frames, so the chain is
                            // downloaded from VAAPI first if necessary.
                            EnsureSoftwareContext(filterBuilder);

                            var chain = CreateGraphicSubtitleChain(command, subtitleOverlayDemand, videoOutputDemand?.OutputSize, false, false, false);
                            // The subtitle image is centred horizontally and aligned to the bottom
                            // edge, as (W-w)/2 and H-h.
                            var filter = new overlay
                            {
                                x = "(W-w)/2",
                                y = "(H-h)",
                                repeatlast = false
                            };

                            filterBuilder.Append(filter);
                            chain.ConnectToFilter(filter.Inputs[1]);
                        }

                        break;
                }
            }

            // If tone-mapped frames are still in OpenCL because no hardware subtitle step mapped
            // them back, they are returned to VAAPI here, without extra frames.
            if (hwToneMappingApplied && filterBuilder.CurrentState.HardwareContext != HardwareContexts.None)
            {
                filterBuilder.Append(new hwmap
                {
                    derive_device = "vaapi",
                    reverse = 1,
                    mode = hwmap.modeEnum.write
                });
            }

            // The encoder is always VAAPI (see CheckRequirements), so the chain must end in the
            // VAAPI context. Software output is uploaded here.
            if (filterBuilder.CurrentState.HardwareContext != HardwareContexts.VAAPI)
            {
                EnsureHardwareContext(filterBuilder);
            }

            // Connects the end of the filter chain to the output video stream; the logging that
            // follows records the final plan and the state after each filter.
            filterBuilder.ConnectOutput(outputStream, videoEncoder.Codec);

            processingPlan.LogProcessingPlan(Log);

            filterBuilder.LogProcessingStates();
        }

        /// <summary>
        /// A demand is supported only if its exact runtime type appears in ProcessingOrder; a
        /// subclass of a listed type does not match, since the comparison uses GetType equality.
        /// </summary>
        protected override bool SupportsProcessing(VideoProcessingDemandBase demand, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
        {
            return ProcessingOrder.Any(e => e == demand.GetType());
        }

        /// <summary>
        /// Decides per step whether a demand may run on the GPU. Where the reason is a missing
        /// ffmpeg filter, it is written to step.Reason; diagnostic switches are written to the log
        /// instead.
        /// </summary>
        protected override bool SupportsProcessingInHardware(ProcessingStep step, VideoProcessingDemandBase demand, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
        {
            // Scaling and deinterlacing need no further capability check.
            if (demand is ScalingDemand || demand is DeinterlaceDemand)
            {
                return true;
            }

            if (demand is RotationDemand rotationDemand)
            {
                if (!FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("transpose_vaapi"))
                {
                    step.Reason = "Ffmpeg does not include 'transpose_vaapi' filter";
                    return false;
                }

                // Only non-zero multiples of 90 are accepted. Any other angle, such as 0 or 45,
                // falls through the later checks and returns false at the end.
                switch (rotationDemand.RotationAngle % 360)
                {
                    case -90:
                    case -180:
                    case -270:
                    case 180:
                    case 270:
                    case 90:
                        return true;
                }
            }

            // Hardware colour conversion is allowed only when the encoder device reports 10-bit
            // processing support.
            if (demand is ColorConversionDemand && videoEncoder.CodecDeviceInfo.Capabilities.Supports10BitProcessing)
            {
                return true;
            }

            if (demand is Demands.VideoProcessing.SubtitleBurnInDemand)
            {
                if (DiagnosticOptions.TranscodingOptions.DisableHardwareSubtitleOverlay)
                {
                    Log.AddWarning("Hardware-accelerated subtitle-overlay is disabled due to diagnostic option");
                    return false;
                }

                // A burn-in with subtitle filtering disabled goes to software, since the hardware
                // path depends on the textsub2video filter.
                if (DisableSubtitleFiltering(demand))
                {
                    Log.AddWarning("Subtitle filtering is disabled via diagnostic option");
                    return false;
                }

                // textsub2video is required to turn text subtitles into frames that can be
                // uploaded and overlaid in VAAPI.
                if (!FfmpegManager.FfmpegCapabilities.SubtitleFilters.ContainsKey("textsub2video"))
                {
                    step.Reason = "Ffmpeg does not include 'textsub2video' filter";
                    return false;
                }

                return true;
            }

            if (demand is SubtitleOverlayDemand)
            {
                if (DiagnosticOptions.TranscodingOptions.DisableHardwareSubtitleOverlay)
                {
                    Log.AddWarning("Hardware-accelerated subtitle-overlay is disabled due to diagnostic option");
                    return false;
                }

                // Graphic subtitle overlay on the GPU needs overlay_vaapi; without it the step
                // falls back to the software overlay.
                if (!FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("overlay_vaapi"))
                {
                    step.Reason = "Ffmpeg does not include 'overlay_vaapi' filter";
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Defines both the supported demand types and the order in which steps are planned;
        /// SetupVideoProcessing relies on deinterlace coming first and subtitles last. A new array
        /// is created on each access.
        /// </summary>
        protected override Type[] ProcessingOrder => new Type[]
        {
            typeof(DeinterlaceDemand),
            typeof(RotationDemand),
            typeof(ScalingDemand),
            typeof(ColorConversionDemand),
            typeof(Demands.VideoProcessing.SubtitleBurnInDemand),
            typeof(SubtitleOverlayDemand),
        };

        protected override void EnsureSoftwareContext(StateTrackingFilterBuilder filterBuilder)
            => filterBuilder.EnsureSoftwareContext();

        /// <summary>
        /// Switches the chain into VAAPI. When coming from software, a format filter first converts
        /// frames to the software pixel format VAAPI uses for the current one, before the upload.
        /// </summary>
        protected override void EnsureHardwareContext(StateTrackingFilterBuilder filterBuilder)
        {
            if (filterBuilder.CurrentState.HardwareContext == HardwareContexts.None)
            {
                // this is a workaround
                // every so often VAAPI will error when transitioning directly from SW to HW encoding
                ColorFormats softwarePixelFormat = HardwareColorHelper.GetSwPixelFormatInHwContext(HardwareContexts.VAAPI, filterBuilder.CurrentState.SwPixelFormat, Log);
                var workaroundFormatFilter = new format
                {
                    pix_fmts = string.Format(CultureInfo.InvariantCulture, "{0}", softwarePixelFormat)
                };

                filterBuilder.Append(workaroundFormatFilter);
            }

            // Called in every case; it makes no change when the chain is already in the VAAPI
            // context.
            filterBuilder.EnsureHardwareContext(HardwareContexts.VAAPI, null, null);
        }

        /// <summary>
        /// Frames may stay on the GPU from decoder to encoder only if the decoder and both devices
        /// use VAAPI and both report the same non-empty DRM node, compared case-insensitively. Any
        /// other combination forces the decoded frames into system memory.
        /// </summary>
        protected override void CheckInputStep(ProcessingStep inputStep, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
        {
            if (videoDecoder.SecondaryFramework == SecondaryFrameworks.VaApi &&
                videoEncoder.CodecDeviceInfo?.HardwareContextFramework == SecondaryFrameworks.VaApi &&
                videoDecoder.CodecDeviceInfo?.HardwareContextFramework == SecondaryFrameworks.VaApi)
            {
                if (videoEncoder.CodecDeviceInfo.DrmNode.IsNotEmpty() &&
                    videoDecoder.CodecDeviceInfo.DrmNode.IsNotEmpty() &&
                    videoEncoder.CodecDeviceInfo.DrmNode.EqualsIgnoreCase(videoDecoder.CodecDeviceInfo.DrmNode))
                {
                    inputStep.CanDoInHardware = true;
                    // The reason text is kept on the step so that the logged plan shows why the
                    // input stays in hardware.
                    inputStep.Reason = string.Format(CultureInfo.InvariantCulture, "Same adapter ({0}), same hardware context (VAAPI)", videoEncoder.CodecDeviceInfo.DrmNode);
                }
                else
                {
                    inputStep.CanDoInHardware = false;
                    inputStep.Reason = string.Format(CultureInfo.InvariantCulture, "Different adapters (Decoder: {0}, Encoder {1}", videoDecoder.CodecDeviceInfo.DrmNode, videoEncoder.CodecDeviceInfo.DrmNode);
                }
            }
            else
            {
                inputStep.CanDoInHardware = false;
                // The decoder and encoder frameworks are named in the reason so the logged plan
                // shows the mismatch.
                inputStep.Reason = string.Format(CultureInfo.InvariantCulture, "Incompatible hardware context. (Decoder: {0}, Encoder {1}", videoDecoder.SecondaryFramework, videoEncoder.SecondaryFramework);
            }
        }

        /// <summary>
        /// Called first by SetupVideoCodecs. It throws ArgumentNullException on null and
        /// InvalidOperationException for any encoder whose secondary framework is not VAAPI.
        /// </summary>
        protected override void CheckRequirements(ConfiguredVideoEncoder videoEncoder)
        {
            ArgumentNullException.ThrowIfNull(videoEncoder);

            // this requires vaapi capable encoders
            if (videoEncoder.Codec.SecondaryFramework != SecondaryFrameworks.VaApi)
            {
                throw new InvalidOperationException("PipelineBuilderVaapi requires a VAAPI encoder");
            }
        }
    }
}
