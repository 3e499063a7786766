/*
 * Builds the ffmpeg video filter chain for a VAAPI encoder. SetupVideoPipeline checks the encoder
 * and sets the encoder and its parameters. It then gets a processing plan from the base class and
 * lets the decoder set itself up according to whether the input step stays in hardware. Filters
 * are appended to a StateTrackingFilterBuilder in a fixed order: deinterlacing, then one hardware
 * group for scaling, colour conversion and optional tone mapping, then each remaining step in
 * software, and finally the encoder connection. The protected overrides tell the base class which
 * demands are supported, which may run on the GPU, and when decoded frames may stay on the same
 * VAAPI device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Lib;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Ffmpeg.Model.Output;
using Emby.Ffmpeg.Operations.Builders;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Configuration.ToneMapping;
using Emby.Server.MediaEncoding.Configuration.ToneMapping.OpenCl;
using Emby.Server.MediaEncoding.Configuration.ToneMapping.Vaapi;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Server.MediaEncoding.Encoder.Demands.Processing;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.Filters;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.ProcessingSteps;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Extensions;

namespace Emby.Server.MediaEncoding.Encoder.VideoPipeline
{
    public class PipelineBuilderVaapi : PipelineBuilderBase
    {
        public PipelineBuilderVaapi(IFfmpegManager ffmpegManager, ValidationLog log, ToneMapOptions toneMapOptions, EncodingDiagnosticOptions diagnosticOptions)
            : base(ffmpegManager, log, toneMapOptions, diagnosticOptions)
        {
        }

        public override void SetupVideoPipeline(
            DemandsList demands,
            FfmpegCommand command,
            ConfiguredVideoDecoder videoDecoder,
            ConfiguredVideoEncoder videoEncoder)
        {
            // Throws before anything is written to the command if the encoder is null or does not
            // use VAAPI.
            CheckRequirements(videoEncoder);

            OutputStreamVideo outputCodecInfo = command.Output0.Video0;
            outputCodecInfo.Encoder = videoEncoder.Codec.CreateFfmpegEncoder();
            videoEncoder.Codec.SetEncoderParameters(command, videoEncoder.EncoderParameters, demands);

            var processingPlan = CreateProcessingPlan(demands, videoDecoder.Codec, videoEncoder.Codec, ProcessingOrder);
            // Passes the encoder device's capabilities to the base class's plan configuration;
            // every hardware or software branch below reads the resulting WillDoInHardware flags.
            ConfigureProcessingPlan(processingPlan, videoEncoder.Codec.CodecDeviceInfo.Capabilities);

            // The decoder is set up only after the plan is configured, because it is told whether
            // the input step will stay in hardware.
            videoDecoder.Codec.SetupVideoDecoder(demands, command, command.Input0.Video0, processingPlan.InputStep.WillDoInHardware);

            // The builder tracks the current hardware context and software pixel format as filters
            // are appended; later steps read that state to decide on conversions.
            StateTrackingFilterBuilder filterBuilder = new StateTrackingFilterBuilder(videoDecoder.Codec, (Ffmpeg.Model.Input.InputStreamVideo)outputCodecInfo.InputStream, command, Log);

            // Set up the hardware device for filtering when decoding in software or when any filter runs in software
            if (!processingPlan.InputStep.WillDoInHardware || processingPlan.ProcessingSteps.Any(e => !e.WillDoInHardware))
            {
                videoEncoder.Codec.CommandGenerator.SetupHardwareDeviceForFiltering(videoEncoder.Codec, videoEncoder.EncoderParameters, command);
            }

            // A mutable copy, so that handled steps can be removed; whatever is left after the
            // deinterlace pass and the hardware group goes to the software loop.
            List<ProcessingStep> processingSteps = processingPlan.ProcessingSteps.ToList();
            if (processingSteps.Count > 0)
            {
                // ProcessingOrder lists deinterlacing first, so only the first step is checked for
                // it. In hardware it needs the VAAPI context, which EnsureHardwareContext
                // provides, adding a format filter if frames are still in software.
                DeinterlaceDemand? deinterlaceDemand = processingSteps[0].Demand as DeinterlaceDemand;
                if (deinterlaceDemand != null)
                {
                    if (processingSteps[0].WillDoInHardware)
                    {
                        EnsureHardwareContext(filterBuilder);
                        filterBuilder.Append(new deinterlace_vaapi());
                    }
                    else
                    {
                        AddSoftwareDeinterlacingFilter(filterBuilder, deinterlaceDemand);
                    }

                    processingSteps.RemoveAt(0);
                }
            }

            // Hardware scaling and colour conversion are pulled out and emitted together as one
            // VAAPI group; Except leaves the other steps in their original order for the software
            // loop.
            List<ProcessingStep> swfConvertersInHardware = processingSteps.Where(e => e.WillDoInHardware && (e.Demand is ScalingDemand || e.Demand is ColorConversionDemand)).ToList();
            processingSteps = processingSteps.Except(swfConvertersInHardware).ToList();

            // Set when frames are mapped into OpenCL for tone mapping, so they can be mapped back
            // to VAAPI before the encoder.
            bool requireReverseHardwareMapping = false;

            // Filters requiring hardware
            if (swfConvertersInHardware.Count > 0)
            {
                // Each filter stays null unless it is needed, so at most one scaler and one tone
                // mapper are added by this group.
                scale_vaapi? scaleVaapi = null;
                tonemap_opencl? toneMapOpenCl = null;
                tonemap_vaapi? toneMapVaapi = null;
                EnsureHardwareContext(filterBuilder);

                // Values come from the hardware steps only, so a demand whose step runs in
                // software is left to the software loop below.
                ScalingDemand? scalingDemand = swfConvertersInHardware.Select(e => e.Demand).OfType<ScalingDemand>().FirstOrDefault();
                ColorConversionDemand? colorConversionDemand = swfConvertersInHardware.Select(e => e.Demand).OfType<ColorConversionDemand>().FirstOrDefault();
                // The scaler takes the demanded width and height; its format is set only when a
                // conversion is needed without tone mapping.
                if (scalingDemand is not null)
                {
                    scaleVaapi = new scale_vaapi();
                    scaleVaapi.w = scalingDemand.Width;
                    scaleVaapi.h = scalingDemand.Height;
                }

                if (colorConversionDemand is not null && colorConversionDemand.OutputColorFormat is not null)
                {
                    // The target is the software pixel format VAAPI uses for the demanded output
                    // format; nothing is added when frames are already in that format.
                    var format = HardwareColorHelper.GetSwPixelFormatInHwContext(HardwareContexts.VaApi, colorConversionDemand.OutputColorFormat.Value, Log);
                    if (filterBuilder.CurrentState.SwPixelFormat != format)
                    {
                        VaapiToneMapOptions vaapiOptions = ToneMapOptions.HardwareToneMapOptions.VaapiToneMapOptions;
                        OpenClToneMapOptions openClOptions = ToneMapOptions.HardwareToneMapOptions.VaapiToneMapOptions.VaapiOpenClToneMapOptions;
                        // The checks run in order and only the first failing one is logged,
                        // leaving both tone mappers null so the conversion falls back to
                        // scale_vaapi below. For example, with the ExtraT variant and
                        // tonemap_opencl missing from ffmpeg's filter list, a warning is logged
                        // and only the pixel format is converted.
                        if (colorConversionDemand.IsToneMappingDesired)
                        {
                            if (!ToneMapOptions.EnableHardwareToneMapping)
                            {
                                Log.AddInfo("Tone Mapping would be desired, but hardware tone mapping is disabled", Array.Empty<object>());
                            }
                            else if (vaapiOptions.VaapiToneMapVariant == VaapiToneMapVariants.None)
                            {
                                Log.AddInfo("Tone Mapping would be desired, but VAAPI tone mapping mapping method is set to 'none'", Array.Empty<object>());
                            }
                            else if (vaapiOptions.VaapiToneMapVariant == VaapiToneMapVariants.ExtraT && !FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("tonemap_opencl"))
                            {
                                Log.AddWarning("Tone Mapping would be desired, but the required filter is missing in ffmpeg", Array.Empty<object>());
                            }
                            else if (vaapiOptions.VaapiToneMapVariant == VaapiToneMapVariants.Native && !FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("tonemap_vaapi"))
                            {
                                Log.AddWarning("Tone Mapping would be desired, but the required filter is missing in ffmpeg", Array.Empty<object>());
                            }
                            else if (vaapiOptions.VaapiToneMapVariant == VaapiToneMapVariants.ExtraT)
                            {
                                // The OpenCL tone mapper outputs the target format directly;
                                // desaturation and the tone map parameter are set only when the
                                // options have values.
                                toneMapOpenCl = new tonemap_opencl();
                                toneMapOpenCl.format = format;
                                toneMapOpenCl.tonemap = openClOptions.OpenClToneMapAlgorithm;
                                if (openClOptions.DesaturationStrength.HasValue)
                                {
                                    toneMapOpenCl.desat = openClOptions.DesaturationStrength.Value;
                                }

                                if (openClOptions.TonemapParameter.HasValue)
                                {
                                    toneMapOpenCl.param = openClOptions.TonemapParameter.Value;
                                }
                            }
                            else if (vaapiOptions.VaapiToneMapVariant == VaapiToneMapVariants.Native)
                            {
                                // The native VAAPI tone mapper gets the target format with fixed
                                // BT.709 primaries, transfer and matrix.
                                toneMapVaapi = new tonemap_vaapi();
                                toneMapVaapi.format = format.ToString();
                                toneMapVaapi.primaries = ColorPrimaries.Bt709.ToString();
                                toneMapVaapi.transfer = ColorTransfers.Bt709.ToString();
                                toneMapVaapi.matrix = ColorSpaces.Bt709.ToString();
                            }
                        }

                        // Without a tone mapper the conversion is done by scale_vaapi's format
                        // option; when no scaling was demanded, a scaler is created with no size
                        // just to carry the format.
                        if (toneMapOpenCl is null && toneMapVaapi is null)
                        {
                            scaleVaapi = scaleVaapi ?? new scale_vaapi();
                            scaleVaapi.format = format.ToString();
                        }
                    }
                }

                if (scaleVaapi is not null)
                {
                    EnsureHardwareContext(filterBuilder);
                    filterBuilder.Append(scaleVaapi);
                }

                // OpenCL tone mapping reads the VAAPI frames through hwmap into a derived OpenCL
                // device.
                if (toneMapOpenCl is not null)
                {
                    if (scaleVaapi is not null)
                    {
                        // When a scaler runs first, its output is set to NV12 for the mapping into
                        // OpenCL.
                        scaleVaapi.format = ColorFormats.Nv12.ToString();
                    }

                    filterBuilder.Append(new hwmap { derive_device = "opencl", mode = hwmap.modeEnum.Read });
                    filterBuilder.Append(toneMapOpenCl);

                    // Map it back
                    requireReverseHardwareMapping = true;
                }

                if (toneMapVaapi is not null)
                {
                    filterBuilder.Append(toneMapVaapi);
                }
            }

            // Filters requiring software
            foreach (ProcessingStep step in processingSteps)
            {
                // Every step left here must run in software. Hardware scaling and colour
                // conversion were removed above, and subtitles are never allowed in hardware by
                // SupportsProcessingInHardware, so each throw only fires when a step's flag
                // disagrees with those rules.
                if (step.Demand is ScalingDemand { } scalingDemand)
                {
                    if (step.WillDoInHardware)
                    {
                        throw new InvalidOperationException("Scaling is not suppported in hardware");
                    }

                    AddSoftwareScalingFilter(filterBuilder, scalingDemand);
                }
                else if (step.Demand is ColorConversionDemand { } colorConversionDemand)
                {
                    if (step.WillDoInHardware)
                    {
                        throw new InvalidOperationException("ColorConversion is not suppported in hardware");
                    }

                    AddSoftwareColorConversionFilter(colorConversionDemand, filterBuilder);
                }
                else if (step.Demand is SubtitleBurnInDemand { } subtitleBurnInDemand)
                {
                    if (step.WillDoInHardware)
                    {
                        throw new InvalidOperationException("SubtitleBurnIn is not suppported in hardware");
                    }

                    AddSoftwareSubtitleBurnInFilter(filterBuilder, subtitleBurnInDemand);
                }
                else if (step.Demand is SubtitleOverlayDemand { } subtitleOverlayDemand)
                {
                    if (step.WillDoInHardware)
                    {
                        throw new InvalidOperationException("SubtitleOverlay is not suppported in hardware");
                    }

                    // The overlay runs on software frames. The graphic subtitle chain gets the
                    // output size when a VideoOutputDemand exists; otherwise it gets null.
                    EnsureSoftwareContext(filterBuilder);
                    VideoOutputDemand? outputDemand = demands.Get<VideoOutputDemand>();
                    VideoFilterChainBuilder subtitleChain = CreateGraphicSubtitleChain(command, subtitleOverlayDemand, outputDemand?.OutputSize);
                    // Subtitles are centred horizontally and placed at the bottom: x=(W-w)/2 and
                    // y=H-h, so a 1280x100 image on 1920x1080 video lands at 320,980. With
                    // repeatlast=false, the last subtitle frame is not repeated after the subtitle
                    // stream ends.
                    overlay filter = new overlay();
                    filter.x = "(W-w)/2";
                    filter.y = "(H-h)";
                    filter.repeatlast = false;
                    filterBuilder.Append(filter);
                    // Append feeds the main chain into the overlay; the subtitle chain is
                    // connected to the overlay's second input.
                    command.Connect(subtitleChain.ChainOutput, filter.Inputs[1]);
                }
            }

            // Get back to hardware if we're outputting in hardware mode
            if (requireReverseHardwareMapping && filterBuilder.CurrentState.HardwareContext != HardwareContexts.None)
            {
                // Runs only when OpenCL tone mapping was used and the builder still reports a
                // hardware context; reverse=1 maps the OpenCL frames back onto the VAAPI device
                // for the encoder.
                filterBuilder.Append(new hwmap { derive_device = "vaapi", reverse = 1, mode = hwmap.modeEnum.Write });
            }

            // Change the hw device used for the filter chain
            if (command.Options.filter_hw_device is not null && command.Options.filter_hw_device.Length > 0)
            {
                // When a filter hardware device is set on the command, the chain is made to end in
                // the VAAPI context before it connects to the encoder.
                EnsureHardwareContext(filterBuilder);
            }

            // Connects the last filter to the encoder stream; the two log calls that follow record
            // the plan and each state the builder passed through.
            filterBuilder.ConnectOutput(outputCodecInfo, videoEncoder.Codec);

            processingPlan.LogProcessingPlan(Log);
            filterBuilder.LogProcessingStates();
        }

        /// <summary>
        /// A demand is supported only when its exact runtime type is in ProcessingOrder; subclasses
        /// of a listed type do not match, because the types are compared with ==.
        /// </summary>
        protected override bool SupportsProcessing(ProcessingDemandBase demand, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
        {
            return ProcessingOrder.Any(e => e == demand.GetType());
        }

        /// <summary>
        /// Scaling and deinterlacing may always run on VAAPI, and colour conversion only when the
        /// encoder device supports 10-bit processing. Subtitle burn-in and overlay always return
        /// false.
        /// </summary>
        protected override bool SupportsProcessingInHardware(ProcessingStep step, ProcessingDemandBase demand, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
        {
            if (demand is ScalingDemand || demand is DeinterlaceDemand)
            {
                return true;
            }

            if (demand is ColorConversionDemand && videoEncoder.CodecDeviceInfo.Capabilities.Supports10BitProcessing)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The order also matters to SetupVideoPipeline, which looks for deinterlacing only in the
        /// first step. A new array is returned on each access.
        /// </summary>
        protected override Type[] ProcessingOrder
        {
            get
            {
                return new[] { typeof(DeinterlaceDemand), typeof(ScalingDemand), typeof(ColorConversionDemand), typeof(SubtitleBurnInDemand), typeof(SubtitleOverlayDemand) };
            }
        }

        protected override void EnsureSoftwareContext(StateTrackingFilterBuilder filterBuilder)
        {
            filterBuilder.EnsureSoftwareContext();
        }

        /// <summary>
        /// When frames are still in software, a format filter is appended first that converts to
        /// the software pixel format VAAPI uses for the current format. When a hardware context is
        /// already active, only the builder call runs.
        /// </summary>
        protected override void EnsureHardwareContext(StateTrackingFilterBuilder filterBuilder)
        {
            if (filterBuilder.CurrentState.HardwareContext == HardwareContexts.None)
            {
                ColorFormats targetColorFormat = HardwareColorHelper.GetSwPixelFormatInHwContext(HardwareContexts.VaApi, filterBuilder.CurrentState.SwPixelFormat, Log);
                format formatFilter = new format { pix_fmts = $"{targetColorFormat}" };
                filterBuilder.Append(formatFilter);
            }

            filterBuilder.EnsureHardwareContext(HardwareContexts.VaApi);
        }

        /// <summary>
        /// Hardware input is allowed only when the decoder uses VAAPI, both devices report a VAAPI
        /// context, and both DRM nodes are non-empty and equal ignoring case. A null device info
        /// fails the first test through ?. and reaches the last branch, which reads only
        /// SecondaryFramework.
        /// </summary>
        protected override void CheckInputStep(ProcessingStep inputStep, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
        {
            if (videoDecoder.SecondaryFramework == SecondaryFrameworks.Vaapi && videoEncoder.CodecDeviceInfo?.HardwareContextFramework == SecondaryFrameworks.Vaapi && videoDecoder.CodecDeviceInfo?.HardwareContextFramework == SecondaryFrameworks.Vaapi)
            {
                if (videoEncoder.CodecDeviceInfo.DrmNode.IsNotEmpty() && videoDecoder.CodecDeviceInfo.DrmNode.IsNotEmpty() && videoEncoder.CodecDeviceInfo.DrmNode.EqualsIgnoreCase(videoDecoder.CodecDeviceInfo.DrmNode))
                {
                    inputStep.CanDoInHardware = true;
                    inputStep.Reason = $"Same adapter ({videoEncoder.CodecDeviceInfo.DrmNode}), same hardware context (VAAPI)";
                }
                else
                {
                    inputStep.CanDoInHardware = false;
                    inputStep.Reason = $"Different adapters (Decoder: {videoDecoder.CodecDeviceInfo.DrmNode}, Encoder {videoEncoder.CodecDeviceInfo.DrmNode}";
                }
            }
            else
            {
                inputStep.CanDoInHardware = false;
                inputStep.Reason = $"Incompatible hardware context. (Decoder: {videoDecoder.SecondaryFramework}, Encoder {videoEncoder.SecondaryFramework}";
            }
        }

        protected override void CheckRequirements(ConfiguredVideoEncoder videoEncoder)
        {
            // Null is rejected first so that the framework check below can read
            // videoEncoder.Codec.
            if (videoEncoder is null)
            {
                throw new ArgumentNullException(nameof(videoEncoder));
            }

            if (videoEncoder.Codec.SecondaryFramework != SecondaryFrameworks.Vaapi)
            {
                throw new InvalidOperationException("PipelineBuilderVaapi requires a VAAPI encoder");
            }
        }
    }
}
