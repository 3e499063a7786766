/*
 * Builds the ffmpeg video filter chain for transcodes whose encoder runs on the MediaCodec
 * framework. SetupVideoPipeline checks the encoder and attaches it with its parameters. It asks
 * the base class for a processing plan over the five demand types in ProcessingOrder, then walks
 * the plan's steps in that order and appends a software filter for each step not marked as done in
 * hardware. Hardware work here means only two things: deinterlacing is left to a MediaCodec
 * decoder, and scaling is handed to the NDK H.264 or HEVC encoder as an output size. The protected
 * overrides tell the plan-building code which demands this builder accepts and which of them may
 * run in hardware.
 */
using Emby.Ffmpeg.Lib.VideoEncoders;
using Emby.Ffmpeg.Model.Output;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Server.MediaEncoding.Encoder.Demands.Processing;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.ProcessingSteps;
using MediaBrowser.Controller.MediaEncoding;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using System;
using System.Linq;
using Emby.Server.MediaEncoding.Configuration.ToneMapping;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.Filters;
using Emby.Ffmpeg.Operations.Builders;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Media.Model.Types;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Ffmpeg.Model;

namespace Emby.Server.MediaEncoding.Encoder.VideoPipeline
{
    public class PipelineBuilderMediaCodec : PipelineBuilderBase
    {
        public PipelineBuilderMediaCodec(IFfmpegManager ffmpegManager, ValidationLog log, ToneMapOptions toneMapOptions, EncodingDiagnosticOptions diagnosticOptions)
            : base(ffmpegManager, log, toneMapOptions, diagnosticOptions)
        {
        }

        public override void SetupVideoPipeline(DemandsList demands, FfmpegCommand command, ConfiguredVideoDecoder videoDecoder, ConfiguredVideoEncoder videoEncoder)
        {
            // Throws before anything is written to the command if the encoder is null or is not a
            // MediaCodec encoder.
            CheckRequirements(videoEncoder);

            var outputVideoStream = command.Output0.Video0;

            // The encoder object set here is the one the scaling case later tests for the NDK
            // H.264 or HEVC type, so it must be assigned before the step loop.
            command.Output0.Video0.Encoder = videoEncoder.Codec.CreateFfmpegEncoder();
            videoEncoder.Codec.CommandGenerator.SetEncoderParameters(command, videoEncoder.Codec, videoEncoder.EncoderParameters, demands, demands.Get<VideoOutputDemand>());

            // The plan follows ProcessingOrder, so scaling comes last, after color conversion and
            // both subtitle steps.
            var processingPlan = CreateProcessingPlan(demands, videoDecoder.Codec, videoEncoder.Codec, ProcessingOrder);
            ConfigureProcessingPlan(processingPlan, videoEncoder.Codec.CodecDeviceInfo.Capabilities);

            // The last argument is a constant false here, whereas the Nvidia builder passes the
            // plan's input-step hardware decision.
            videoDecoder.Codec.SetupVideoDecoder(demands, command, command.Input0.Video0, false );
            // The builder starts from the input stream that feeds the output video, and the cast
            // requires that stream to be an input video stream.
            var filterBuilder = new StateTrackingFilterBuilder(videoDecoder.Codec, (Emby.Ffmpeg.Model.Input.InputStreamVideo) command.Output0.Video0.InputStream, command, base.Log);

            // EnsureSoftwareContext is empty in this class, so this call and the one in the
            // overlay case add no filters.
            EnsureSoftwareContext(filterBuilder);

            // A step whose demand matches none of the cases below falls through the switch and
            // adds nothing.
            foreach (var currentStep in processingPlan.ProcessingSteps.ToList())
            {
                var demand = currentStep.Demand;

                switch (demand)
                {
                    case DeinterlaceDemand deinterlaceDemand:
                        // A hardware deinterlace step adds no filter, because
                        // SupportsProcessingInHardware allows it only when the decoder is a
                        // MediaCodec decoder.
                        if (!currentStep.WillDoInHardware)
                        {
                            AddSoftwareDeinterlacingFilter(filterBuilder, deinterlaceDemand);
                        }
                        break;
                    case ColorConversionDemand colorConversionDemand:
                        // Color conversion always uses the software filter, whatever
                        // WillDoInHardware says, since SupportsProcessingInHardware never approves
                        // it.
                        AddSoftwareColorConversionFilter(colorConversionDemand, filterBuilder);
                        break;
                    case SubtitleBurnInDemand subtitleBurnInDemand:
                        AddSoftwareSubtitleBurnInFilter(filterBuilder, subtitleBurnInDemand);
                        break;
                    case SubtitleOverlayDemand subtitleOverlayDemand:
                        EnsureSoftwareContext(filterBuilder);
                        var fastChain = CreateGraphicSubtitleChain(command, subtitleOverlayDemand);

                        // Centers the subtitle picture horizontally and aligns it with the bottom
                        // edge. For example, W=1920 and w=1280 give x=320, and H=1080 and h=200
                        // give y=880.
                        var overlay = new overlay() {
                            x = "(W-w)/2",
                            y = "(H-h)",
                            repeatlast = false
                        };

                        filterBuilder.Append(overlay);
                        // The overlay's first input is the main video from the filter builder, and
                        // its second input is the output of the subtitle chain.
                        command.Connect(fastChain.ChainOutput, overlay.Inputs[1]);
                        break;
                    case ScalingDemand scalingDemand:
                        if (currentStep.WillDoInHardware)
                        {
                            if (
                                int.TryParse(scalingDemand.Width, out int scaleToWidth)
                                && int.TryParse(scalingDemand.Height, out int scaleToHeight)
                                )
                            {
                                // Example: a Width of "1280" and a Height of "720" give a size of
                                // 1280x720.
                                var res = new System.Drawing.Size(scaleToWidth, scaleToHeight);
                                // Only the NDK H.264 and HEVC encoders get the size. For any other
                                // encoder the software scaling filter is used instead.
                                if (outputVideoStream.Encoder is h264_mediacodecndk h264 )
                                {
                                    h264.mediacodec_output_size = res;
                                }
                                else if (outputVideoStream.Encoder is hevc_mediacodecndk hevc)
                                {
                                    hevc.mediacodec_output_size = res;
                                }
                                else
                                {
                                    AddSoftwareScalingFilter(filterBuilder, scalingDemand);
                                }
                            }
                        }
                        else
                        {
                            AddSoftwareScalingFilter(filterBuilder, scalingDemand);
                        }
                        break;
                }
            }

            // Connects the last filter in the chain to the encoder. It must run after every step
            // has been appended.
            filterBuilder.ConnectOutput(outputVideoStream, videoEncoder.Codec);
            processingPlan.LogProcessingPlan(Log);
            filterBuilder.LogProcessingStates();
        }

        protected override bool SupportsProcessing(ProcessingDemandBase demand, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
        {
            // Compares exact types, so only the five demand types in ProcessingOrder are accepted
            // and subclasses of them are not.
            return ProcessingOrder.Any(e => e == demand.GetType());
        }

        /// <summary>
        /// Deinterlacing may run in hardware only with a MediaCodec decoder. Scaling may run in
        /// hardware only when both Width and Height parse as integers, such as "1280" and "720" but
        /// not an expression like "iw/2". Every other demand returns false without setting a
        /// Reason.
        /// </summary>
        protected override bool SupportsProcessingInHardware(ProcessingStep step, ProcessingDemandBase demand, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
        {
            if (demand is DeinterlaceDemand)
            {
                if (videoDecoder.SecondaryFramework == SecondaryFrameworks.MediaCodec)
                {
                    return true;
                }
                else
                {
                    step.Reason = "Decoder is not a MediaCodec decoder";
                }
            }

            if (demand is ScalingDemand scalingDemand)
            {
                if (
                    int.TryParse(scalingDemand.Width, out int scaleToWidth)
                    && int.TryParse(scalingDemand.Height, out int scaleToHeight)
                    )
                {
                    return true;
                }
                else
                {
                    step.Reason = "No discrete scale size values";
                }
            }

            return false;
        }

        /// <summary>
        /// Sets the order in which the plan's steps are applied: deinterlace, color conversion,
        /// subtitle burn-in, subtitle overlay, then scaling.
        /// </summary>
        protected override Type[] ProcessingOrder { get; } = {
            typeof(DeinterlaceDemand),
            typeof(ColorConversionDemand),
            typeof(SubtitleBurnInDemand),
            typeof(SubtitleOverlayDemand),
            typeof(ScalingDemand)
        };


        /// <summary>
        /// Adds nothing, because this builder never switches the filter builder between software
        /// and hardware states.
        /// </summary>
        protected override void EnsureSoftwareContext(StateTrackingFilterBuilder filterBuilder)
        {
        }

        protected override void EnsureHardwareContext(StateTrackingFilterBuilder filterBuilder)
        {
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

            if (videoEncoder.Codec.SecondaryFramework != SecondaryFrameworks.MediaCodec)
            {
                throw new InvalidOperationException("PipelineBuilderMediaCodec requires a MediaCodec encoder");
            }
        }

        /// <summary>
        /// The input step may run in hardware only when the decoder is also a MediaCodec decoder.
        /// No Reason is set in either case.
        /// </summary>
        protected override void CheckInputStep(ProcessingStep inputStep, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
        {
            if (videoDecoder.SecondaryFramework == SecondaryFrameworks.MediaCodec)
            {
                inputStep.CanDoInHardware = true;
            }
            else
            {
                inputStep.CanDoInHardware = false;
            }
        }
    }
}
