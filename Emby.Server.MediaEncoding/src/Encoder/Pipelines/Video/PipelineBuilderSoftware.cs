/*
 * Builds the software-only ffmpeg video path. SetupVideoCodecs sets the encoder and its parameters
 * and creates a processing plan from the demands. SetupVideoProcessing then turns each planned
 * step into CPU filters on a state-tracking filter builder and connects that builder to the output
 * video stream. SetupVideoCodecs must run first, because it returns the plan the second call
 * consumes. When software tone mapping applies, plan creation may add or rewrite a scaling demand
 * so frames are capped at a configured height before tone mapping. Hardware encoders and hardware
 * contexts are rejected with exceptions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Configuration.ToneMapping;
using Emby.Server.MediaEncoding.Configuration.ToneMapping.Software;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Server.MediaEncoding.Encoder.Demands.VideoProcessing;
using Emby.Server.MediaEncoding.Encoder.Pipelines.FilterBuilder;
using Emby.Server.MediaEncoding.Encoder.Pipelines.ProcessingSteps;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles.Filters;
using MediaBrowser.Controller;
using MediaBrowser.Controller.MediaEncoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video
{
    /// <summary>
    /// Pipeline builder in which every filter runs on the CPU, and hardware processing is reported
    /// as unsupported for each step.
    /// </summary>
    public sealed class PipelineBuilderSoftware : PipelineBuilderBase
    {
        /// <summary>
        /// Used only to ask whether hardware acceleration is allowed, which gates software tone
        /// mapping.
        /// </summary>
        private readonly ICodecManager codecManager;

        public PipelineBuilderSoftware(
            IFfmpegManager ffmpegManager,
            ICodecManager codecManager,
            ValidationLog log,
            ToneMapOptions toneMapOptions,
            Configuration.EncodingDiagnosticOptions diagnosticOptions,
            IServerApplicationHost applicationHost)
            : base(ffmpegManager, log, toneMapOptions, diagnosticOptions, applicationHost)
        {
            this.codecManager = codecManager;
        }

        /// <summary>
        /// Order matters here. The encoder check comes first, then encoder setup, then plan
        /// creation. Plan creation can add a ScalingDemand to the shared demands list, and the
        /// decoder is set up last, after that change.
        /// </summary>
        public override ProcessingPlan SetupVideoCodecs(
            DemandsList demands,
            FfmpegCommand command,
            ConfiguredVideoDecoder videoDecoder,
            ConfiguredVideoEncoder videoEncoder,
            StateTrackingFilterBuilder filterBuilder)
        {
            CheckRequirements(videoEncoder);

            command.Output0.Video0.Encoder = videoEncoder.Codec.CreateFfmpegEncoder();
            videoEncoder.Codec.CommandGenerator.SetEncoderParameters(
                command,
                videoEncoder.Codec,
                videoEncoder.EncoderParameters,
                demands,
                demands.Get<VideoOutputDemand>());

            ProcessingPlan plan = CreateProcessingPlan(demands, videoDecoder.Codec, videoEncoder.Codec, ProcessingOrder);
            ConfigureProcessingPlan(plan, videoEncoder.Codec.CodecDeviceInfo.Capabilities);

            videoDecoder.Codec.SetupVideoDecoder(
                demands,
                command,
                command.Input0.Video0,
                false);

            return plan;
        }

        /// <summary>
        /// The command is not inspected; the software path never reports a subtitle canvas size
        /// requirement.
        /// </summary>
        protected override bool IsSubtitleCanvasSizeRequiredInternal(FfmpegCommand command)
        {
            return false;
        }

        public override void SetupVideoProcessing(
            ProcessingPlan processingPlan,
            DemandsList demands,
            FfmpegCommand command,
            ConfiguredVideoDecoder videoDecoder,
            ConfiguredVideoEncoder videoEncoder,
            StateTrackingFilterBuilder filterBuilder)
        {
            var outputVideoStream = command.Output0.Video0;

            // Puts the builder into the software state before any filter is appended.
            EnsureSoftwareContext(filterBuilder);

            // Iterates over a copy of the step list. Steps whose demand matches no case below add
            // no filter.
            foreach (var step in processingPlan.ProcessingSteps.ToList())
            {
                switch (step.Demand)
                {
                    case DeinterlaceDemand deinterlace:
                        AddSoftwareDeinterlacingFilter(filterBuilder, deinterlace);
                        break;

                    case ScalingDemand scaling:
                        AddSoftwareScalingFilter(filterBuilder, scaling);
                        break;

                    case RotationDemand rotation:
                        AddSoftwareRotationFilter(filterBuilder, rotation);
                        break;

                    // Whether or not tone mapping runs, this case always ends with a format filter
                    // to the requested output colour format.
                    case ColorConversionDemand colorConversion:
                        /*
                         * Add the tonemap filter for the software ffmpeg pipeline
                         */
                        if (colorConversion.IsToneMappingDesired)
                        {
                            var ffmpegToneMap = ToneMapOptions.SoftwareToneMapOptions;
                            // Three gates are checked in order: the enable option, the codec
                            // manager's permission (waited on synchronously via Result), and the
                            // supertonemap filter being present in ffmpeg. A failing gate only
                            // logs, and the step still falls through to the final format filter.
                            if (!ToneMapOptions.EnableSoftwareToneMapping)
                            {
                                Log.AddInfo("Tone Mapping would be desired, but software tone mapping is disabled");
                            }
                            else if (!codecManager.AllowHardwareAcceleration(CancellationToken.None).Result)
                            {
                                Log.AddWarning("Tone Mapping won't be performed as it requires an active Emby Premiere subscription");
                            }
                            else if (!FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("supertonemap"))
                            {
                                Log.AddWarning("Tone Mapping would be desired, but the required filter is missing in ffmpeg");
                            }
                            else
                            {
                                // This tests the whole demands list, not the plan steps. A
                                // deinterlace or scaling demand anywhere makes the chain restate
                                // the source stream's colour tags before conversion.
                                if (demands.Values.OfType<DeinterlaceDemand>().Any() || demands.Values.OfType<ScalingDemand>().Any())
                                {
                                    // Only set the HDR tags the source
                                    var setParams = CreateSetParamsFilterFromVideoStream(colorConversion.SourceVideo);
                                    filterBuilder.Append(setParams);
                                }

                                // Converts to 10-bit p010 as the input format for supertonemap.
                                filterBuilder.Append(new format
                                {
                                    pix_fmts = "p010"
                                });

                                // Casts the configured algorithm straight to the filter's enum, so
                                // the numeric values of the two enums must line up.
                                supertonemap tonemap = new supertonemap
                                {
                                    tonemap = (supertonemap.tonemapEnum)ffmpegToneMap.SoftwareToneMapAlgorithm
                                };
                                // Desaturation and the tonemap parameter are optional; a null
                                // value leaves the filter's own default in place.
                                if (ffmpegToneMap.DesaturationStrength != null)
                                {
                                    tonemap.desat = ffmpegToneMap.DesaturationStrength.Value;
                                }

                                if (ffmpegToneMap.TonemapParameter != null)
                                {
                                    tonemap.param = ffmpegToneMap.TonemapParameter.Value;
                                }

                                filterBuilder.Append(tonemap);

                                // Same test as above: after tone mapping, all three colour
                                // properties are tagged bt709; otherwise only the colorspace is
                                // set.
                                if (demands.Values.OfType<DeinterlaceDemand>().Any() || demands.Values.OfType<ScalingDemand>().Any())
                                {
                                    // Set it back to the requested output format
                                    var setParams = new setparams
                                    {
                                        color_primaries = setparams.color_primariesEnum.bt709,
                                        color_trc = setparams.color_trcEnum.bt709,
                                        colorspace = setparams.colorspaceEnum.bt709
                                    };
                                    filterBuilder.Append(setParams);
                                }
                                else
                                {
                                    // Set it to the current output format
                                    filterBuilder.Append(new setparams
                                    {
                                        colorspace = setparams.colorspaceEnum.bt709
                                    });
                                }
                            }
                        }

                        // Final pixel format comes from the demand's OutputColorFormat name, e.g.
                        // a value named yuv420p yields pix_fmts "yuv420p".
                        filterBuilder.Append(new format
                        {
                            pix_fmts = colorConversion.OutputColorFormat.ToString()
                        });
                        break;

                    case SubtitleBurnInDemand subtitleBurnIn:
                        AddSoftwareSubtitleBurnInFilter(command, filterBuilder, subtitleBurnIn, demands);
                        break;

                    // The software context is re-ensured so the overlay receives CPU frames.
                    case SubtitleOverlayDemand subtitleOverlay:
                        EnsureSoftwareContext(filterBuilder);
                        var outputVideoDemand = demands.Get<VideoOutputDemand>();

                        // The blending filter is used only when ffmpeg reports subscale and
                        // subtitle filtering is not disabled for this demand; otherwise a plain
                        // overlay is used.
                        bool useSubtitleBlending = FfmpegManager.FfmpegCapabilities.SubtitleFilters.ContainsKey("subscale") && !DisableSubtitleFiltering(subtitleOverlay);
                        // When there is no VideoOutputDemand, a null output size is passed to the
                        // subtitle chain.
                        var subtitleBlendGraphicChain = CreateGraphicSubtitleChain(command, subtitleOverlay, outputVideoDemand?.OutputSize, true, useSubtitleBlending, false);

                        if (useSubtitleBlending)
                        {
                            var overlaygraphicSubtitles = new overlaygraphicsubs();
                            overlaygraphicSubtitles.repeatlast = false;
                            filterBuilder.Append(overlaygraphicSubtitles);
                            // The main video enters the overlay through the builder; the subtitle
                            // chain output is wired to the second input.
                            command.Connect(subtitleBlendGraphicChain.ChainOutput, overlaygraphicSubtitles.Inputs[1]);
                        }
                        else
                        {
                            // Centres horizontally and bottom-aligns: a 1280-wide subtitle on
                            // 1920-wide video gives x = 320, and y places its bottom edge on the
                            // frame's bottom.
                            var overlay = new overlay();
                            overlay.x = "(W-w)/2";
                            overlay.y = "(H-h)";
                            // repeatlast false stops the last subtitle frame from being held on
                            // screen after the subtitle stream ends.
                            overlay.repeatlast = false;
                            filterBuilder.Append(overlay);
                            command.Connect(subtitleBlendGraphicChain.ChainOutput, overlay.Inputs[1]);
                        }

                        break;
                }
            }

            // Runs after all steps so the encoder receives the end of the complete chain.
            filterBuilder.ConnectOutput(outputVideoStream, videoEncoder.Codec);

            processingPlan.LogProcessingPlan(Log);
            filterBuilder.LogProcessingStates();
        }

        /// <summary>
        /// Uses exact type equality, so a demand whose runtime type is a subclass of a listed type
        /// is not matched.
        /// </summary>
        protected override bool SupportsProcessing(
            VideoProcessingDemandBase demand,
            VideoEncoderBase videoEncoder,
            VideoDecoderBase videoDecoder)
        {
            return ProcessingOrder.Any(e => e == demand.GetType());
        }

        protected override bool SupportsProcessingInHardware(
            ProcessingStep step,
            VideoProcessingDemandBase demand,
            VideoEncoderBase videoEncoder,
            VideoDecoderBase videoDecoder)
        {
            return false;
        }

        /// <summary>
        /// A new array is built on each access. Its order fixes the filter order: deinterlace,
        /// rotation and scaling come before colour conversion, and subtitles are drawn last.
        /// </summary>
        protected override Type[] ProcessingOrder => new[]
        {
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
        /// No step in this builder asks for a hardware context, so reaching this is treated as an
        /// error.
        /// </summary>
        protected override void EnsureHardwareContext(StateTrackingFilterBuilder filterBuilder)
        {
            throw new InvalidOperationException("PipelineBuilderSoftware does not support hardware contexts");
        }

        /// <summary>
        /// Rejects a null encoder and any hardware codec before the command is touched.
        /// </summary>
        protected override void CheckRequirements(ConfiguredVideoEncoder videoEncoder)
        {
            if (videoEncoder is null)
            {
                throw new ArgumentNullException(nameof(videoEncoder));
            }

            if (videoEncoder.Codec.IsHardwareCodec)
            {
                throw new InvalidOperationException("PipelineBuilderSoftware does not support hardware encoders");
            }
        }

        /// <summary>
        /// Marks the input step as software-only and records a reason for the plan log.
        /// </summary>
        protected override void CheckInputStep(ProcessingStep inputStep, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
        {
            inputStep.CanDoInHardware = false;
            inputStep.Reason = "The sw pipeline builder does not support hw acceleration";
        }

        /// <summary>
        /// Caps the height ahead of tone mapping. It only acts when tone mapping is desired and
        /// enabled, supertonemap exists, and ToneMapSizeLimit is nonzero; a limit of zero disables
        /// the cap.
        /// </summary>
        protected override ProcessingPlan CreateProcessingPlan(DemandsList demands, VideoDecoderBase videoDecoder, VideoEncoderBase videoEncoder, IList<Type> processingOrder)
        {
            if (demands.Get<ColorConversionDemand>()?.IsToneMappingDesired == true
                && ToneMapOptions.EnableSoftwareToneMapping
                && FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("supertonemap")
                && ToneMapOptions.SoftwareToneMapOptions.ToneMapSizeLimit != 0)
            {
                var maxHeight = (int)ToneMapOptions.SoftwareToneMapOptions.ToneMapSizeLimit;
                // This is the input demand; its VideoSize is the source resolution being compared
                // with the limit.
                var outputSize = demands.Get<VideoInputDemand>();

                // An unknown input size is treated like an oversized one, so the cap is still
                // applied.
                if (!outputSize.VideoSize.HasValue || outputSize.VideoSize.Value.Height > maxHeight)
                {
                    // input resolution is unknown or bigger than limit
                    ScalingDemand scaling = demands.Get<ScalingDemand>();

                    const string WidthTag = "trunc(oh*a/2)*2";
                    if (scaling is null)
                    {
                        // The height given here is replaced by the expression set below; the new
                        // demand is added to the shared demands list.
                        scaling = new ScalingDemand(null, maxHeight.ToString("D", CultureInfo.InvariantCulture));
                        demands.Add(scaling);
                    }
                    else
                    {
                        // An existing numeric height at or under the limit is kept unchanged. A
                        // non-numeric height, such as an expression, fails the parse and gets
                        // rewritten.
                        if (int.TryParse(scaling.Height, NumberStyles.Integer, CultureInfo.InvariantCulture, out int givenHeight)
                            && givenHeight <= maxHeight)
                        {
                            // given resolution is below the limit
                            scaling = null;
                        }
                    }

                    if (scaling is not null)
                    {
                        // Example with limit 1080 and 3840x2160 16:9 input: iw/dar = 2160, so
                        // height = min(2160,1080) = 1080 and width = trunc(1080*16/9/2)*2 = 1920,
                        // keeping the aspect ratio with an even width.
                        scaling.Width = WidthTag;
                        scaling.Height = string.Format(CultureInfo.InvariantCulture, "min(max(iw/dar,ih),{0:D})", maxHeight);  // don't upscale videos with smaller height
                    }
                }
            }

            // The base builds the plan from the demands as modified above.
            return base.CreateProcessingPlan(demands, videoDecoder, videoEncoder, processingOrder);
        }
    }
}
