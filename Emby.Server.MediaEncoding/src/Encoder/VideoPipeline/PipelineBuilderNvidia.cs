/*
 * Builds the ffmpeg video filter chain for Nvidia encoders, mixing the CUDA filters yadif_cuda,
 * scale_cuda and tonemap_cuda with software filters. SetupVideoPipeline attaches the encoder,
 * builds a processing plan and sets up the decoder with the plan's input-step hardware decision.
 * When decoding stays in software but some later step runs in hardware, it also sets up a hardware
 * device for filtering. It then handles the plan in three passes: a leading deinterlace step, one
 * merged CUDA stage for hardware scaling and color conversion, and a loop of software filters for
 * whatever is left. The StateTrackingFilterBuilder carries the current hardware or software state
 * between passes, EnsureHardwareContext and EnsureSoftwareContext switch that state as needed, and
 * the chain ends at the encoder.
 */
using Emby.Ffmpeg.Lib.VideoEncoders;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Operations.Builders;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders.HardwareEncoders.Nvidia;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Configuration.ToneMapping.Nvidia;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Server.MediaEncoding.Encoder.Demands.Processing;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.Filters;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.ProcessingSteps;
using MediaBrowser.Controller.Codecs.FfmpegCapabilities;
using MediaBrowser.Controller.MediaEncoding;
using System;
using System.Linq;

namespace Emby.Server.MediaEncoding.Encoder.VideoPipeline
{
    public class PipelineBuilderNvidia : PipelineBuilderBase
    {
        public PipelineBuilderNvidia(IFfmpegManager ffmpegManager, ValidationLog log, ToneMapOptions toneMapOptions, EncodingDiagnosticOptions diagnosticOptions)
            : base(ffmpegManager, log, toneMapOptions, diagnosticOptions)
        {
        }

        public override void SetupVideoPipeline(DemandsList demands, FfmpegCommand command, ConfiguredVideoDecoder videoDecoder, ConfiguredVideoEncoder videoEncoder)
        {
            // Throws before anything is written to the command if the encoder is null or is not an
            // Nvidia encoder.
            CheckRequirements(videoEncoder);

            var outputVideoStream = command.Output0.Video0;

            outputVideoStream.Encoder = videoEncoder.Codec.CreateFfmpegEncoder();
            videoEncoder.Codec.SetEncoderParameters(command, videoEncoder.EncoderParameters, demands);

            var processingPlan = CreateProcessingPlan(demands, videoDecoder.Codec, videoEncoder.Codec, ProcessingOrder);
            ConfigureProcessingPlan(processingPlan, videoEncoder.Codec.CodecDeviceInfo.Capabilities);

            // Tells the decoder whether the plan's input step runs in hardware, so decoding and
            // the filter chain agree on where frames start.
            videoDecoder.Codec.SetupVideoDecoder(demands, command, command.Input0.Video0, processingPlan.InputStep.WillDoInHardware);
            var filterBuilder = new StateTrackingFilterBuilder(videoDecoder.Codec, (Emby.Ffmpeg.Model.Input.InputStreamVideo)outputVideoStream.InputStream, command, Log);

            if (!processingPlan.InputStep.WillDoInHardware)
            {
                //Since our hardware filters depend on an initial copy to GPU (for now)
                //   we need to ensure that the hardware device is setup for those instructions
                if (processingPlan.ProcessingSteps.Any(e=> e.WillDoInHardware))
                {
                    videoEncoder.Codec.CommandGenerator.SetupHardwareDeviceForFiltering(videoEncoder.Codec, videoEncoder.EncoderParameters, command);
                }
            }

            // A mutable copy of the steps. Each pass below removes the steps it handles, and the
            // final loop handles only what is left.
            var remainingSteps = processingPlan.ProcessingSteps.ToList();

            //Deinterlacing
            if (remainingSteps.Count > 0) {
                // Only the first step is examined. ProcessingOrder, which is passed to
                // CreateProcessingPlan, puts DeinterlaceDemand first.
                var step = remainingSteps[0];

                //Deinterlacing hardware filters can only be done as first step of plan
                if (step.Demand is DeinterlaceDemand deinterlaceDemand)
                {
                    if (step.WillDoInHardware)
                    {
                        //Ensure Context
                        EnsureHardwareContext(filterBuilder);

                        //add
                        filterBuilder.Append(new yadif_cuda());
                    }
                    else
                    {
                        AddSoftwareDeinterlacingFilter(filterBuilder, deinterlaceDemand);
                    }

                    // Removed so the final loop never sees the deinterlace step; that loop has no
                    // case for it anyway.
                    remainingSteps.RemoveAt(0);

                }

            }

            //HW Tone Mapping & HW Scaling
            var sequentialHwSteps = remainingSteps.Where(e => e.WillDoInHardware && (e.Demand is ScalingDemand || e.Demand is ColorConversionDemand)).ToList();
            // Hardware scaling and hardware color conversion steps are taken out here, so the
            // final loop only meets them when they are marked for software.
            remainingSteps = remainingSteps.Except(sequentialHwSteps).ToList();

            // The selected steps are not handled one at a time. They produce a single stage of at
            // most a scale_cuda and a setsar filter followed by a setparams and a tonemap_cuda
            // filter.
            if (sequentialHwSteps.Count > 0)
            {
                EnsureHardwareContext(filterBuilder);

                // Both demands are read from the full demands list, not from the selected steps.
                var scalingDemand = demands.Get<ScalingDemand>();
                var colorConversionDemand = demands.Get<ColorConversionDemand>();

                if (scalingDemand != null || colorConversionDemand != null)
                {
                    scale_cuda scaleCudaFilter = null;
                    tonemap_cuda tonemapCudaFilter =null;

                    if (scalingDemand != null)
                    {
                        // Width and Height are copied as strings, so scale_cuda receives whatever
                        // size expression the demand holds.
                        scaleCudaFilter = new scale_cuda
                        {
                            w = scalingDemand.Width,
                            h = scalingDemand.Height
                        };
                    }

                    if (colorConversionDemand != null)
                    {
                        // Without an OutputColorFormat, this stage makes no pixel format change.
                        if (colorConversionDemand.OutputColorFormat.HasValue)
                        {
                            // Maps the target color format to the software pixel format used for
                            // frames inside the CUDA context.
                            var outPixelFormat = HardwareColorHelper.GetSwPixelFormatInHwContext(HardwareContexts.Cuda, colorConversionDemand.OutputColorFormat.Value, Log);

                            // A format change is only built when the frames do not already carry
                            // the target format. When they match, neither tone mapping nor a scale
                            // format is added.
                            if (filterBuilder.CurrentState.SwPixelFormat != outPixelFormat)
                            {
                                //build ToneMap & TrueColor command chain here
                                var nvidiaToneMapOptions = ToneMapOptions.HardwareToneMapOptions.NvidiaToneMapOptions;

                                // Tone mapping needs hardware tone mapping enabled, an algorithm
                                // other than none, and the tonemap_cuda filter present in ffmpeg.
                                // Each failed check only logs a message and leaves
                                // tonemapCudaFilter null, which triggers the scaling fallback
                                // below.
                                if (colorConversionDemand.IsToneMappingDesired)
                                {
                                    if(ToneMapOptions.EnableHardwareToneMapping == false)
                                    {
                                        Log.AddInfo("Tone Mapping would be desired, but hardware tone mapping is disabled");
                                    }
                                    else if(nvidiaToneMapOptions.NvidiaToneMapAlgorithm == tonemap_cuda.tonemapEnum.none)
                                    {
                                        Log.AddInfo("Tone Mapping would be desired, but the algorithm is set to 'None'");
                                    }
                                    else if (!FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("tonemap_cuda"))
                                    {
                                        Log.AddWarning("Tone Mapping would be desired, but the required filter is missing in ffmpeg");
                                    }
                                    else
                                    {
                                        tonemapCudaFilter = new tonemap_cuda();
                                        tonemapCudaFilter.format = outPixelFormat.ToString();
                                        tonemapCudaFilter.tonemap = nvidiaToneMapOptions.NvidiaToneMapAlgorithm;

                                        // Without a configured desaturation strength, 0.2 is used.
                                        if (nvidiaToneMapOptions.DesaturationStrength.HasValue)
                                        {
                                            tonemapCudaFilter.desat = nvidiaToneMapOptions.DesaturationStrength.Value;
                                        }
                                        else
                                        {
                                            tonemapCudaFilter.desat = 0.2d;
                                        }

                                        // Without a configured tone map parameter, mobius gets 0.3
                                        // and every other algorithm gets 1.
                                        if (nvidiaToneMapOptions.TonemapParameter.HasValue)
                                        {
                                            tonemapCudaFilter.param = nvidiaToneMapOptions.TonemapParameter.Value;
                                        }
                                        else
                                        {
                                            if(tonemapCudaFilter.tonemap == tonemap_cuda.tonemapEnum.mobius)
                                            {
                                                tonemapCudaFilter.param = 0.3d;
                                            }
                                            else
                                            {
                                                tonemapCudaFilter.param = 1d;
                                            }
                                        }

                                    }
                                }

                                //Fallback to scaling which can also convert pixel format to the target
                                if(tonemapCudaFilter == null)
                                {
                                    if(scaleCudaFilter == null)
                                    {
                                        // When no scaling was requested, a scale_cuda without
                                        // width or height is created, so it only converts the
                                        // pixel format.
                                        scaleCudaFilter = new scale_cuda();
                                    }

                                    scaleCudaFilter.format = outPixelFormat.ToString();
                                }

                            }
                        }
                    }

                    // Scaling is appended before tone mapping. The setsar filter with expression
                    // "sar" keeps the input sample aspect ratio on the scaled frames.
                    if(scaleCudaFilter != null)
                    {
                        filterBuilder.Append(scaleCudaFilter);

                        filterBuilder.Append(new setsar
                        {
                            sar = "sar"
                        });
                    }

                    if (tonemapCudaFilter != null)
                    {
                        // colorConversionDemand is non-null here because tonemapCudaFilter is only
                        // created inside that branch. The setparams filter copies the source
                        // video's color properties onto the frames before tonemap_cuda runs.
                        var setParams = CreateSetParamsFilterFromVideoStream(colorConversionDemand.SourceVideo);
                        filterBuilder.Append(setParams);

                        filterBuilder.Append(tonemapCudaFilter);
                    }
                }
            }

            // Hardware scaling and color conversion steps were removed above, so each throw below
            // fires only for a step marked for hardware that the merged stage did not take.
            foreach (var currentStep in remainingSteps)
            {
                var demand = currentStep.Demand;

                switch (demand)
                {
                    case ScalingDemand scalingDemand:
                        if (currentStep.WillDoInHardware)
                        {
                            throw new InvalidOperationException("Scaling is not suppported in hardware");
                        }
                        else
                        {
                            AddSoftwareScalingFilter(filterBuilder, scalingDemand);
                        }
                        break;
                    case ColorConversionDemand colorConversionDemand:
                        //Color Conversion Hardware filter will only occur when upload/download demands occur
                        if (currentStep.WillDoInHardware)
                        {
                            throw new InvalidOperationException("ColorConversion is not suppported in hardware");
                        }
                        else
                        {
                            AddSoftwareColorConversionFilter(colorConversionDemand, filterBuilder);
                        }
                        break;
                    case SubtitleBurnInDemand subtitleBurnInDemand:
                        if (currentStep.WillDoInHardware)
                        {
                            throw new InvalidOperationException("SubtitleBurnIn is not suppported in hardware");
                        }
                        else
                        {
                            AddSoftwareSubtitleBurnInFilter(filterBuilder, subtitleBurnInDemand);
                        }
                        break;
                    case SubtitleOverlayDemand subtitleOverlayDemand:
                        if (currentStep.WillDoInHardware)
                        {
                            throw new InvalidOperationException("SubtitleOverlay is not suppported in hardware");
                        }

                        // Switches the tracked state back to software before the overlay filter.
                        EnsureSoftwareContext(filterBuilder);
                        var outputVideo = demands.Get<VideoOutputDemand>();
                        // The output size, or null when there is no VideoOutputDemand, is passed
                        // to the subtitle chain.
                        var fastChain = CreateGraphicSubtitleChain(command, subtitleOverlayDemand, outputVideo?.OutputSize);

                        // Uses the same bottom-centered placement as the MediaCodec builder.
                        var overlay = new overlay()
                        {
                            x = "(W-w)/2",
                            y = "(H-h)",
                            repeatlast = false
                        };

                        filterBuilder.Append(overlay);
                        command.Connect(fastChain.ChainOutput, overlay.Inputs[1]);
                        break;
                }
            }

            // When filter_hw_device is null, the null-conditional comparison is false. Meeting
            // either condition ends the chain in the CUDA context before the output is connected.
            if (videoDecoder.EncoderFramework == SecondaryFrameworks.Nvidia
                || command.Options.filter_hw_device?.Length > 0)
            {
                EnsureHardwareContext(filterBuilder);
            }

            filterBuilder.ConnectOutput(outputVideoStream, videoEncoder.Codec);
            processingPlan.LogProcessingPlan(Log);
            filterBuilder.LogProcessingStates();
        }

        protected override bool SupportsProcessing(ProcessingDemandBase demand, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
        {
            // Compares exact types, so only the five demand types in ProcessingOrder are accepted.
            return ProcessingOrder.Any(e => e == demand.GetType());
        }

        /// <summary>
        /// Checks the 64-bit process first, so no demand runs in hardware in a 32-bit process.
        /// Scaling and color conversion need scale_cuda, and deinterlacing needs yadif_cuda.
        /// Subtitle demands fall through to false without a Reason.
        /// </summary>
        protected override bool SupportsProcessingInHardware(ProcessingStep step, ProcessingDemandBase demand, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
        {
            if (!Environment.Is64BitProcess)
            {
                step.Reason = "CUDA filters are not supported on 32bit OS";
                return false;
            }

            if (demand is ColorConversionDemand)
            {
                if (!FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("scale_cuda"))
                {
                    step.Reason = "Ffmpeg does not include 'scale_cuda' filter";
                    return false;
                }

                //For now, just let this use the scale_cuda filter - the simplest scenario is where a video is
                //      hardware scaled to a 'TargetVideoProfile.MaxSupportedVideoProfile', but it varies at the source.
                //      so instead of having funky filters to verify pixel format for the specific encode scenario,
                //      just rely on the scale filter to figure out the precise command (which will modify sw pixel format down the command chain)
                return true;
            }

            if (demand is ScalingDemand)
            {
                if (!FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("scale_cuda"))
                {
                    step.Reason = "Ffmpeg does not include 'scale_cuda' filter";
                    return false;
                }

                return true;
            }

            if (demand is DeinterlaceDemand)
            {
                if (!FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("yadif_cuda"))
                {
                    step.Reason = "Ffmpeg does not include 'yadif_cuda' filter";
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Unlike the MediaCodec order, scaling comes before color conversion here. Both subtitle
        /// steps come last, so the overlay is applied to the scaled video.
        /// </summary>
        protected override Type[] ProcessingOrder { get; } = {
            typeof(DeinterlaceDemand),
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
        /// Uses hwupload_cuda as the upload filter when ffmpeg reports it; otherwise null is passed
        /// to the filter builder.
        /// </summary>
        protected override void EnsureHardwareContext(StateTrackingFilterBuilder filterBuilder)
        {

            // Used when software filter is required above encoder
            VideoFilterBase hardwareUploadFilter = null;
            if (FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("hwupload_cuda"))
            {
                hardwareUploadFilter = new hwupload_cuda();
            }

            filterBuilder.EnsureHardwareContext(HardwareContexts.Cuda, null, hardwareUploadFilter);
        }

        /// <summary>
        /// The input step may run in hardware only when the decoder is an Nvidia decoder. A Reason
        /// is recorded in both cases, and the failure message names both frameworks.
        /// </summary>
        protected override void CheckInputStep(ProcessingStep inputStep, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
        {
            if (videoDecoder.SecondaryFramework == SecondaryFrameworks.Nvidia)
            {
                inputStep.CanDoInHardware = true;
                inputStep.Reason = "Matching hardware context";
            }
            else
            {
                inputStep.CanDoInHardware = false;
                inputStep.Reason = $"Incompatible hardware context. (Decoder: {videoDecoder.SecondaryFramework}, Encoder {videoEncoder.SecondaryFramework}";

            }
        }

        /// <summary>
        /// The parameter is nullable so that a null encoder reaches this check and throws
        /// ArgumentNullException.
        /// </summary>
        protected override void CheckRequirements(ConfiguredVideoEncoder? videoEncoder)
        {
            if (videoEncoder is null)
            {
                throw new ArgumentNullException(nameof(videoEncoder));
            }

            if (videoEncoder.Codec.SecondaryFramework != SecondaryFrameworks.Nvidia)
            {
                throw new InvalidOperationException("PipelineBuilderNvidia requires an Nvidia encoder");
            }
        }
    }
}
