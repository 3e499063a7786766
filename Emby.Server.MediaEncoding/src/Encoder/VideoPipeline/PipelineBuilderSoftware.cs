/*
 * Builds a CPU-only ffmpeg filter chain for a video transcode and connects it to a software
 * encoder. SetupVideoPipeline first rejects hardware encoders, then sets up the encoder and its
 * parameters and builds a processing plan from the demands in the fixed ProcessingOrder. It
 * configures the decoder without post-processing, then walks the plan and appends the filters for
 * each demand to a StateTrackingFilterBuilder before connecting the graph to the output stream.
 * CreateProcessingPlan is overridden to add or tighten a scaling demand when software tone mapping
 * will run under a size limit, so the scale step runs ahead of tone mapping. The hardware hooks
 * either report no hardware support or throw.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Input;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Configuration.ToneMapping;
using Emby.Server.MediaEncoding.Configuration.ToneMapping.Software;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Server.MediaEncoding.Encoder.Demands.Processing;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.Filters;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.ProcessingSteps;
using MediaBrowser.Controller.MediaEncoding;

namespace Emby.Server.MediaEncoding.Encoder.VideoPipeline;

/// <summary>
/// Builder for building a software only transcoding pipeline.
/// </summary>
/// <seealso cref="Emby.Server.MediaEncoding.Encoder.VideoPipeline.PipelineBuilderBase" />
public class PipelineBuilderSoftware : PipelineBuilderBase
{
    /// <summary>
    /// The codec manager to verify if hw acceleration is allowed.
    /// </summary>
    private readonly ICodecManager codecManager;

    /// <summary>
    /// Initializes a new instance of the <see cref="PipelineBuilderSoftware"/> class.
    /// </summary>
    /// <param name="ffmpegManager">The ffmpeg manager to check the available Ffmpeg features.</param>
    /// <param name="codecManager">The codec manager to verify if hw acceleration is allowed.</param>
    /// <param name="log">The log to sink the log information to.</param>
    /// <param name="toneMapOptions">The tone mapping options.</param>
    /// <param name="diagnosticOptions">The diagnosic options.</param>
    public PipelineBuilderSoftware(IFfmpegManager ffmpegManager, ICodecManager codecManager, ValidationLog log, ToneMapOptions toneMapOptions, EncodingDiagnosticOptions diagnosticOptions)
        : base(ffmpegManager,  log, toneMapOptions, diagnosticOptions)
    {
        // Only consulted while building the color conversion step, to decide whether tone mapping
        // may be added.
        this.codecManager = codecManager;
    }

    /// <inheritdoc />
    public override void SetupVideoPipeline(DemandsList demands, FfmpegCommand command, ConfiguredVideoDecoder? videoDecoder, ConfiguredVideoEncoder videoEncoder)
    {
        // Runs before the command is touched, so a null or hardware encoder throws without leaving
        // a half-configured command.
        CheckRequirements(videoEncoder);

        // Kept so the finished filter graph can be connected to this stream at the end.
        var outputVideoStream = command.Output0.Video0;

        // The encoder is placed on the output stream before its parameters are written into the
        // same command.
        command.Output0.Video0.Encoder = videoEncoder.Codec.CreateFfmpegEncoder();

        // prepare the options for that ffmpeg encoder
        videoEncoder.Codec.CommandGenerator.SetEncoderParameters(
            command,
            videoEncoder.Codec,
            videoEncoder.EncoderParameters,
            demands,
            demands.Get<VideoOutputDemand>());

        // Base post-processing, lets see what the user wanted
        var processingPlan = CreateProcessingPlan(demands, videoDecoder!.Codec, videoEncoder.Codec, ProcessingOrder);

        // If we can take advantage of the hardware pipeline, we will configure the required steps
        ConfigureProcessingPlan(processingPlan, videoEncoder.Codec.CodecDeviceInfo.Capabilities);

        // in the software pipeline, the decoder does not do any postprocessing
        videoDecoder.Codec.SetupVideoDecoder(
            demands,
            command,
            command.Input0.Video0,
            false);

        // The graph starts at the input stream that feeds output video 0 and tracks the frame
        // state as filters are appended.
        StateTrackingFilterBuilder postprocessingGraph = new StateTrackingFilterBuilder(
            videoDecoder.Codec,
            (InputStreamVideo)command.Output0.Video0.InputStream!,
            command,
            Log);

        // In Software based pipelines, everything runs on software! :) The decoder is no different
        EnsureSoftwareContext(postprocessingGraph);

        // ToList iterates over a copy of the steps, which follow ProcessingOrder: deinterlace,
        // scale, color conversion, subtitle burn-in, then subtitle overlay.
        foreach (var step in processingPlan.ProcessingSteps.ToList())
        {
            // A step whose demand matches none of these cases adds no filter.
            switch (step.Demand)
            {
                case DeinterlaceDemand deinterlaceDemand:

                    AddSoftwareDeinterlacingFilter(postprocessingGraph, deinterlaceDemand);

                    break;
                case ScalingDemand scalingDemand:

                    AddSoftwareScalingFilter(postprocessingGraph, scalingDemand);

                    break;
                case ColorConversionDemand colorConversionDemand:

                    // If any check below fails, only a log entry is written and the code falls
                    // through to the final format filter, so the color format is still converted
                    // without tone mapping.
                    if (colorConversionDemand.IsToneMappingDesired)
                    {
                        var toneMapOptions = ToneMapOptions.SoftwareToneMapOptions;

                        if (!ToneMapOptions.EnableSoftwareToneMapping)
                        {
                            Log.AddInfo("Tone Mapping would be desired, but software tone mapping is disabled");
                        }
                        else if (!codecManager.AllowHardwareAcceleration(CancellationToken.None).Result)
                        {
                            Log.AddWarning("Tone Mapping won't be performed as it requires an active Emby Premiere subscription");
                        }
                        else if (!FfmpegManager.FfmpegCapabilities.VideoFilters!.ContainsKey("supertonemap"))
                        {
                            Log.AddWarning("Tone Mapping would be desired, but the required filter is missing in ffmpeg");
                        }
                        else
                        {
                            // tonemapping requires knowledge of the color space of the source video regardless fo the profile chosen
                            if (processingPlan.ProcessingSteps.Select(e => e.Demand).OfType<DeinterlaceDemand>().Any() || processingPlan.ProcessingSteps.Select(e => e.Demand).OfType<ScalingDemand>().Any())
                            {
                                // Added only when a deinterlace or scaling step is in the plan;
                                // the filter is built from the source video's properties so the
                                // color information reaches supertonemap.
                                setparams setParams = CreateSetParamsFilterFromVideoStream(colorConversionDemand.SourceVideo);
                                postprocessingGraph.Append(setParams);
                            }

                            // Frames are converted to p010 before they reach the tone mapping
                            // filter.
                            postprocessingGraph.Append(new format
                            {
                                pix_fmts = "p010"
                            });

                            var toneMapFilter = new supertonemap
                            {
                                tonemap = toneMapOptions.SoftwareToneMapAlgorithm
                            };

                            // When unset, desat is left at the filter's default.
                            if (toneMapOptions.DesaturationStrength.HasValue)
                            {
                                toneMapFilter.desat = toneMapOptions.DesaturationStrength.Value;
                            }

                            // When unset, param is left at the filter's default.
                            if (toneMapOptions.TonemapParameter.HasValue)
                            {
                                toneMapFilter.param = toneMapOptions.TonemapParameter.Value;
                            }

                            postprocessingGraph.Append(toneMapFilter);
                        }
                    }

                    // Runs whether or not tone mapping was applied, converting to the demanded
                    // output format using its ToString text as the ffmpeg pixel format name.
                    postprocessingGraph.Append(new format
                    {
                        pix_fmts = colorConversionDemand.OutputColorFormat.ToString()
                    });

                    break;
                case SubtitleBurnInDemand subtitleBurnInDemand:

                    AddSoftwareSubtitleBurnInFilter(postprocessingGraph, subtitleBurnInDemand);

                    break;
                case SubtitleOverlayDemand subtitleOverlayDemand:
                    // we need to enable software positioning for this...
                    EnsureSoftwareContext(postprocessingGraph);

                    // This may be null, in which case the subtitle chain receives a null output
                    // size.
                    var videoDemands = demands.Get<VideoOutputDemand>();
                    var graphicSubGraph = CreateGraphicSubtitleChain(
                        command,
                        subtitleOverlayDemand,
                        videoDemands?.OutputSize);

                    // Centers the subtitle horizontally and aligns it to the bottom. For example,
                    // with W=1920 and w=1280, x=320, and y=H-h puts the subtitle's bottom edge on
                    // the frame's bottom edge. With repeatlast false, the last subtitle frame is
                    // not repeated after the subtitle stream ends.
                    var overlay = new overlay
                    {
                        x = "(W-w)/2",
                        y = "(H-h)",
                        repeatlast = false
                    };

                    postprocessingGraph.Append(overlay);

                    // The main video enters the overlay's first input through the graph, and the
                    // subtitle chain is wired into its second input.
                    command.Connect(graphicSubGraph.ChainOutput, overlay.Inputs[1]);

                    break;
            }
        }

        // The graph's output is connected to the stream captured at the start, which hands the
        // filtered frames to the encoder.
        postprocessingGraph.ConnectOutput(outputVideoStream, videoEncoder.Codec);

        // Logged after the graph is complete, so the logged plan matches the filters that were
        // appended.
        processingPlan.LogProcessingPlan(Log);

        // log software environment
        postprocessingGraph.LogProcessingStates();
    }

    /// <inheritdoc />
    protected override bool SupportsProcessing(ProcessingDemandBase demand, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
    {
        // The match is on the exact runtime type, so only the five types in ProcessingOrder are
        // supported, and a subclass of one of them is not.
        return ProcessingOrder.Any(e => e == demand.GetType());
    }

    /// <inheritdoc />
    protected override bool SupportsProcessingInHardware(ProcessingStep step, ProcessingDemandBase demand, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
    {
        // No step is ever placed in hardware by this builder.
        return false;
    }

    /// <inheritdoc />
    protected override Type[] ProcessingOrder => [typeof(DeinterlaceDemand), typeof(ScalingDemand), typeof(ColorConversionDemand), typeof(SubtitleBurnInDemand), typeof(SubtitleOverlayDemand)];

    /// <inheritdoc />
    protected override void EnsureSoftwareContext(StateTrackingFilterBuilder filterBuilder)
    {
        // Delegates to the filter builder, which tracks whether a switch to software frames is
        // needed.
        filterBuilder.EnsureSoftwareContext();
    }

    /// <inheritdoc />
    protected override void EnsureHardwareContext(StateTrackingFilterBuilder filterBuilder)
    {
        // This is not supported by the sw pipeline
        throw new InvalidOperationException(nameof(PipelineBuilderSoftware) + " does not support hardware contexts");
    }

    /// <inheritdoc />
    protected override void CheckRequirements(ConfiguredVideoEncoder videoEncoder)
    {
        // A null encoder is rejected before its Codec is read.
        if (videoEncoder is null)
        {
            throw new ArgumentNullException(nameof(videoEncoder));
        }

        // Hardware codecs are refused outright rather than falling back to software.
        if (videoEncoder.Codec.IsHardwareCodec)
        {
            throw new InvalidOperationException(nameof(PipelineBuilderSoftware) + " does not support hardware encoders");
        }
    }

    /// <inheritdoc />
    protected override void CheckInputStep(ProcessingStep inputStep, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
    {
        // can't do anything in hardware
        inputStep.CanDoInHardware = false;
        // The reason is recorded on the step so the processing plan log explains why no hardware
        // was used.
        inputStep.Reason = "The sw pipeline builder does not support hw acceleration";
    }

    /// <inheritdoc />
    protected override ProcessingPlan CreateProcessingPlan(DemandsList demands, VideoDecoderBase videoDecoder, VideoEncoderBase videoEncoder, IList<Type> processingOrder)
    {
        // The cap applies only when software tone mapping is enabled and its filter is present.
        if ((demands.Get<ColorConversionDemand>()?.IsToneMappingDesired ?? false) &&
            ToneMapOptions.EnableSoftwareToneMapping &&
            FfmpegManager.FfmpegCapabilities.VideoFilters!.ContainsKey("supertonemap") &&
            ToneMapOptions.SoftwareToneMapOptions.ToneMapSizeLimit != VideoSize.any)
        {
            // configure the scaling demands here to match the tone mapping options

            int sizeLimit = (int)ToneMapOptions.SoftwareToneMapOptions.ToneMapSizeLimit;
            // This supplies the source height that is compared against the tone mapping size
            // limit.
            var videoInputDemands = demands.Get<VideoInputDemand>();

            // An unknown source height is treated as exceeding the limit, so scaling is still
            // forced.
            if (!videoInputDemands.VideoSize.HasValue || videoInputDemands.VideoSize.Value.Height > sizeLimit)
            {
                var scalingDemand = demands.Get<ScalingDemand>();

                if (scalingDemand == null)
                {
                    // A new demand is created with no width and the limit as the height, then its
                    // width and height are replaced below.
                    scalingDemand = new ScalingDemand(null, sizeLimit.ToString("D"));

                    demands.Add(scalingDemand);
                }
                else
                {
                    // An existing numeric height at or below the limit is kept as is. A larger
                    // number or a non-numeric expression is overwritten. For example, with a 1080
                    // limit, "720" is kept and "2160" is rewritten.
                    if (int.TryParse(scalingDemand.Height, out int limit) && limit <= sizeLimit)
                    {
                        scalingDemand = null;
                    }
                }

                if (scalingDemand != null)
                {
                    // The width follows from the output height and the aspect ratio, rounded down
                    // to an even number. For example, oh=1080 and a=16/9 gives 1920/2=960, then
                    // 960*2=1920.
                    scalingDemand.Width = "trunc(oh*a/2)*2";
                    // The display height is capped at the limit. For example, a 3840x2160 source
                    // with dar=16/9 gives iw/dar=2160, max(2160,2160)=2160, and
                    // min(2160,1080)=1080.
                    scalingDemand.Height = string.Format(CultureInfo.InvariantCulture, "min(max(iw/dar,ih),{0:D})", sizeLimit);
                }
            }
        }

        // The base plan is built from the demands after the scaling adjustment, so any added or
        // rewritten scaling demand becomes part of the plan.
        return base.CreateProcessingPlan(demands, videoDecoder, videoEncoder, processingOrder);
    }
}
