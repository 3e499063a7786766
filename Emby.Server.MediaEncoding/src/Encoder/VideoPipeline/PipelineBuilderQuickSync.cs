/*
 * Builds the ffmpeg video filter chain for a transcode whose encoder is QuickSync.
 * SetupVideoPipeline configures the encoder and decoder, gets a processing plan ordered by
 * ProcessingOrder, and then merges the hardware-capable deinterlace, scaling and color conversion
 * steps into one vpp_qsv filter. That filter may be followed by an OpenCL tone mapping filter,
 * which is reached through hwmap and mapped back to QSV at the end. The remaining steps are
 * appended as software filters. A StateTrackingFilterBuilder tracks whether frames sit in a
 * hardware or software context and in which pixel format. The protected overrides supply the rules
 * for which demands are supported, which may run in hardware, and whether decoded frames can stay
 * on the GPU.
 */
#pragma warning disable CA1416
#pragma warning disable IDE0060 // remove unused parameters

using System;
using System.Linq;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Input;
using Emby.Ffmpeg.Model.Output;
using Emby.Ffmpeg.Operations.Builders;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Configuration.ToneMapping;
using Emby.Server.MediaEncoding.Configuration.ToneMapping.QuickSync;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Server.MediaEncoding.Encoder.Demands.Processing;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.Filters;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.ProcessingSteps;
using MediaBrowser.Controller.Codecs.FfmpegCapabilities;
using MediaBrowser.Controller.MediaEncoding;

namespace Emby.Server.MediaEncoding.Encoder.VideoPipeline
{
    /// <summary>
    /// Pipeline builder used only with QuickSync encoders, as CheckRequirements enforces at the
    /// start of SetupVideoPipeline.
    /// </summary>
    public class PipelineBuilderQuickSync : PipelineBuilderBase
    {
        /// <summary>
        /// Extra QSV frame pool size passed whenever this builder forces frames into a QSV hardware
        /// context.
        /// </summary>
        private const int ExtraHardwareFramesCount = 64;

        public PipelineBuilderQuickSync(IFfmpegManager ffmpegManager, ValidationLog log, ToneMapOptions toneMapOptions, EncodingDiagnosticOptions diagnosticOptions)
            : base(ffmpegManager, log, toneMapOptions, diagnosticOptions)
        {
        }

        public override void SetupVideoPipeline(
            DemandsList demands,
            Ffmpeg.Model.FfmpegCommand command,
            ConfiguredVideoDecoder videoDecoder,
            ConfiguredVideoEncoder videoEncoder)
        {
            // Throws before the command is touched if the encoder is null or is not QuickSync, so
            // a wrong builder never leaves a half-configured command.
            CheckRequirements(videoEncoder);

            var outputStreamVideo = command.Output0.Video0;

            // The encoder is attached to the first output video stream first, and then its codec
            // writes its own parameters into the command using the demands.
            outputStreamVideo.Encoder = videoEncoder.Codec.CreateFfmpegEncoder();
            videoEncoder.Codec.SetEncoderParameters(
                command,
                videoEncoder.EncoderParameters,
                demands);

            // The plan's steps follow ProcessingOrder, and the encoder's device capabilities
            // decide which steps may run in hardware.
            var processingPlan = CreateProcessingPlan(demands, videoDecoder.Codec, videoEncoder.Codec, ProcessingOrder);
            ConfigureProcessingPlan(processingPlan, videoEncoder.Codec.CodecDeviceInfo.Capabilities);

            // The decoder learns whether the input step stays in hardware, which decides whether
            // decoded frames remain on the GPU.
            videoDecoder.Codec.SetupVideoDecoder(demands, command, command.Input0.Video0, processingPlan.InputStep.WillDoInHardware);

            // The builder starts from the decoder's output state; the output stream's input must
            // be an InputStreamVideo or the cast throws.
            var filterBuilder = new StateTrackingFilterBuilder(
                videoDecoder.Codec,
                (InputStreamVideo)outputStreamVideo.InputStream,
                command,
                Log);

            // With software decoding there is no decoder device to derive from, so hardware
            // filtering needs a device created separately.
            if (!processingPlan.InputStep.WillDoInHardware)
            {
                if (processingPlan.ProcessingSteps.Any(e => e.WillDoInHardware))
                {
                    // some filters running in hardware context.
                    // Make sure a hardware context is available
                    videoEncoder.Codec.CommandGenerator.SetupHardwareDeviceForFiltering(videoEncoder.Codec, videoEncoder.EncoderParameters, command);
                }
            }

            // Get all filters that will run in hardware.
            var hardwareFilters = processingPlan.ProcessingSteps
                .Where(e => e.WillDoInHardware &&
                       (e.Demand is DeinterlaceDemand ||
                        e.Demand is ScalingDemand ||
                        e.Demand is ColorConversionDemand))
                .ToList();

            // Everything not grouped into the QSV stage, including all subtitle steps, keeps its
            // plan order and is appended after the hardware group.
            var softwareFilters = processingPlan.ProcessingSteps.Except(hardwareFilters).ToList();

            // Set once frames have been mapped into OpenCL for tone mapping, so that they are
            // mapped back to QSV before encoding.
            var addAtTheEnd = false;
            if (hardwareFilters.Count > 0)
            {
                var deinterlaceDemand = demands.Get<DeinterlaceDemand>();
                var scalingDemand = demands.Get<ScalingDemand>();
                // Only a color conversion step that will actually run in hardware is used here; a
                // software one stays in softwareFilters.
                var colorConversionDemand = hardwareFilters
                    .Where(e => e.Demand is ColorConversionDemand)
                    .Select(e => e.Demand)
                    .Cast<ColorConversionDemand>()
                    .FirstOrDefault();
                if (deinterlaceDemand != null || scalingDemand != null || colorConversionDemand != null)
                {
                    // There are filters that can run hardware and we need to add them in one group
                    // The most efficient way is to use the vpp_qsv filter that takes care of scaling
                    // and deinterlacing in one step.
                    // The drawback is that we need to get the the frames into the correct color format
                    // because tonemapping is done in hardware.
                    // VPP only supports uploading frames in NV12/P010, but does not support converting
                    // to the required RGB32 format. In this case we need to chain another hardware filter,
                    // either scale_qsv or tonemap_opencl.
                    // The tonemap_opencl is required if tone mapping operation on the GPU is desired.
                    vpp_qsv vppFilter = null;

                    // The video filter to convert and capable to do tone mapping operation.
                    VideoFilterBase colorConversionFilter = null;

                    // Advanced deinterlacing is chosen and the filter is created here, so later
                    // branches reuse this same vpp_qsv instance.
                    if (deinterlaceDemand != null)
                    {
                        // We have to deinterlace
                        vppFilter = new vpp_qsv
                        {
                            deinterlace = vpp_qsv.deinterlaceEnum.advanced
                        };
                    }

                    if (scalingDemand != null)
                    {
                        // The filter is created lazily so that deinterlacing, scaling and format
                        // conversion all end up in one vpp_qsv call.
                        if (vppFilter is null)
                        {
                            vppFilter = new vpp_qsv();
                        }

                        // We have to scale
                        vppFilter.width = scalingDemand.Width;
                        // Both dimensions come straight from the scaling demand, so vpp_qsv
                        // outputs exactly that size.
                        vppFilter.height = scalingDemand.Height;
                    }

                    if (colorConversionDemand != null)
                    {
                        if (colorConversionDemand.OutputColorFormat != null)
                        {
                            // The requested output format is translated into the software pixel
                            // format used inside a QSV context; if frames already have it, no
                            // conversion filter is added at all.
                            var colorFormat = HardwareColorHelper.GetSwPixelFormatInHwContext(HardwareContexts.QSV, colorConversionDemand.OutputColorFormat.Value, Log);
                            if (filterBuilder.CurrentState.SwPixelFormat != colorFormat)
                            {
                                var quickSyncToneMapOptions = ToneMapOptions.HardwareToneMapOptions.QuickSyncToneMapOptions;

                                // The checks run in order and the first one that fails only logs
                                // and leaves colorConversionFilter null, so the fallback below
                                // still converts the format through vpp_qsv, just without tone
                                // mapping.
                                if (colorConversionDemand.IsToneMappingDesired)
                                {
                                    // should not be happening but let's play safe because we shouldn't reach this point
                                    if (!ToneMapOptions.EnableHardwareToneMapping)
                                    {
                                        Log.AddInfo("Tone Mapping would be desired, but hardware tone mapping is disabled");
                                    }
                                    else if (quickSyncToneMapOptions.QuickSyncToneMapVariant == QuickSyncToneMapVariants.None)
                                    {
                                        Log.AddInfo("Tone Mapping would be desired, but the method is set to 'None'");
                                    }
                                    else if (quickSyncToneMapOptions.QuickSyncToneMapVariant == QuickSyncToneMapVariants.SuperT && !FfmpegManager.FfmpegCapabilities.VideoFilters.ContainsKey("supertonemap_opencl"))
                                    {
                                        Log.AddWarning("Tone Mapping would be desired, but the required filter is missing in ffmpeg");
                                    }
                                    else if (videoEncoder.Codec.CodecDeviceInfo?.HardwareContextFramework == SecondaryFrameworks.D3D9)
                                    {
                                        // The adapter is included in the warning so the D3D9
                                        // device in use can be identified from the log.
                                        Log.AddWarning("Tone Mapping would be desired, but QuickSync tone mapping requires the 'D3D11' codec versions. D3D9 " +
                                                       "Adapter: " + videoEncoder.Codec.CodecDeviceInfo.Adapter.ToString("D"));
                                    }
                                    else if (quickSyncToneMapOptions.QuickSyncToneMapVariant == QuickSyncToneMapVariants.ExtraT)
                                    {
                                        // Tone Mapping filter with tonemap_opencl

                                        var openCLOptions = quickSyncToneMapOptions.QuickSyncOpenClToneMapOptions;

                                        // ExtraT variant: tonemap_opencl both tone maps and
                                        // converts straight to the target colorFormat, and
                                        // desaturation falls back to 0.0 when none is configured.
                                        colorConversionFilter = new tonemap_opencl
                                        {
                                            format = colorFormat,
                                            tonemap = openCLOptions.OpenClToneMapAlgorithm,
                                                // disabling desaturation changes result completely (black frames)
                                                // https://trac.ffmpeg.org/wiki/HWAccelIntro#libplacebo
                                            desat = openCLOptions.DesaturationStrength

                                                    ?? 0.0
                                        };

                                        // The algorithm parameter is set only when configured;
                                        // otherwise the filter keeps its own default.
                                        if (openCLOptions.TonemapParameter != null)
                                        {
                                            ((tonemap_opencl)colorConversionFilter).param = openCLOptions.TonemapParameter.Value;
                                        }
                                    }
                                    else if (quickSyncToneMapOptions.QuickSyncToneMapVariant == QuickSyncToneMapVariants.SuperT)
                                    {
                                        // Tone Mapping filter with supertonemap_opencl, probably has best quality, but slowest
                                        var openCLOptions = quickSyncToneMapOptions.QuickSyncOpenClToneMapOptions;

                                        // SuperT variant: vpp_qsv is forced to output yuv420p16le,
                                        // and supertonemap_opencl is given that same format rather
                                        // than colorFormat.
                                        const ColorFormats hdrPixelFormat = ColorFormats.yuv420p16le;
                                        vppFilter ??= new vpp_qsv();
                                        vppFilter.format = hdrPixelFormat.ToString();

                                        colorConversionFilter = new supertonemap_opencl
                                        {
                                            format = hdrPixelFormat,
                                            tonemap = openCLOptions.OpenClToneMapAlgorithm,
                                            // disabling desaturation changes result completely (black frames)
                                            // https://trac.ffmpeg.org/wiki/HWAccelIntro#libplacebo
                                            desat = openCLOptions.DesaturationStrength ?? 0.0
                                        };

                                        // As with tonemap_opencl, the parameter is passed only
                                        // when one is configured.
                                        if (openCLOptions.TonemapParameter != null)
                                        {
                                            ((supertonemap_opencl)colorConversionFilter).param = openCLOptions.TonemapParameter.Value;
                                        }
                                    }
                                }

                                // No colorConversionFilter filter -> only hardware scaling without tone mapping.
                                // It seems to work with yuv420p10le, but product banding artifacts,
                                // but maybe that's also just due to lossy hardware encoding.
                                // https://github.com/jellyfin/jellyfin/issues/3180
                                if (colorConversionFilter == null)
                                {
                                    // Fallback for every case without a tone mapping filter:
                                    // vpp_qsv itself converts to the target format, creating the
                                    // filter if neither scaling nor deinterlacing needed it.
                                    vppFilter ??= new vpp_qsv();
                                    vppFilter.format = colorFormat.ToString();
                                }
                            }
                        }
                    }

                    // The QSV context must exist before vpp_qsv is appended, so frames are brought
                    // into QSV here if needed.
                    if (vppFilter != null)
                    {
                        // We got the vpp filter, so insert it in the chain
                        EnsureHardwareContext(filterBuilder);
                        filterBuilder.Append(vppFilter);
                    }

                    if (colorConversionFilter != null)
                    {
                        // We got a tonemap_opencl filter in the chain, let's "map" it into OpenCL
                        if (vppFilter != null)
                        {
                            // only do setparams when there is a vpp filter before
                            // otherwise the setparams promotes the context to software
                            var setParamsFilter = CreateSetParamsFilterFromVideoStream(colorConversionDemand.SourceVideo);
                            // The setparams filter is built from the source video of the color
                            // conversion demand and sits between vpp_qsv and the OpenCL mapping.
                            filterBuilder.Append(setParamsFilter);
                        }

                        // Read-mode hwmap derives an OpenCL device from the current QSV frames so
                        // that the OpenCL filter can process them.
                        filterBuilder.Append(new hwmap()
                        {
                            derive_device = "opencl",
                            mode = hwmap.modeEnum.read
                        });
                        filterBuilder.Append(colorConversionFilter);
                        // Records that frames now live in OpenCL, so a reverse mapping to QSV is
                        // appended after the software steps.
                        addAtTheEnd = true;
                    }
                }
            }

            // Software steps run after the hardware group, in plan order; a step type not matched
            // below is skipped.
            foreach (var softwareStep in softwareFilters)
            {
                var demand = softwareStep.Demand;
                switch (demand)
                {
                    case DeinterlaceDemand deinterlaceDemand:
                        // Hardware deinterlace, scaling and color conversion steps were moved into
                        // hardwareFilters, so these guards can only fire for subtitle steps marked
                        // for hardware.
                        if (softwareStep.WillDoInHardware)
                        {
                            throw new InvalidOperationException("Deinterlace is not suppported in hardware");
                        }

                        AddSoftwareDeinterlacingFilter(filterBuilder, deinterlaceDemand);
                        break;
                    case ScalingDemand scalingDemand:
                        if (softwareStep.WillDoInHardware)
                        {
                            throw new InvalidOperationException("Scaling is not suppported in hardware");
                        }

                        AddSoftwareScalingFilter(filterBuilder, scalingDemand);
                        break;
                    case ColorConversionDemand colorConversionDemand:
                        if (softwareStep.WillDoInHardware)
                        {
                            throw new InvalidOperationException("ColorConversion is not suppported in hardware");
                        }

                        AddSoftwareColorConversionFilter(colorConversionDemand, filterBuilder);
                        break;
                    case SubtitleBurnInDemand subtitleBurnInDemand:
                        if (softwareStep.WillDoInHardware)
                        {
                            throw new InvalidOperationException("SubtitleBurnIn is not suppported in hardware");
                        }

                        AddSoftwareSubtitleBurnInFilter(filterBuilder, subtitleBurnInDemand);
                        break;

                    case SubtitleOverlayDemand subtitleOverlayDemand:
                        if (softwareStep.WillDoInHardware)
                        {
                            throw new InvalidOperationException("SubtitleOverlay is not suppported in hardware");
                        }

                        // The overlay filter works on software frames, so frames are downloaded
                        // from any hardware context first.
                        EnsureSoftwareContext(filterBuilder);
                        var videoOverlayDemand = demands.Get<VideoOutputDemand>();
                        // The subtitle chain is sized to the output size when a VideoOutputDemand
                        // exists; otherwise a null size is passed.
                        VideoFilterChainBuilder videoFilterChainBuilder = CreateGraphicSubtitleChain(command, subtitleOverlayDemand, videoOverlayDemand?.OutputSize);

                        // Centered horizontally and placed against the bottom edge: for a
                        // 1920x1080 main frame and a 1280x200 subtitle frame, x = (1920-1280)/2 =
                        // 320 and y = 1080-200 = 880. With repeatlast off, the last subtitle frame
                        // is not kept on screen after its stream ends.
                        var overlayFilter = new overlay
                        {
                            x = "(W-w)/2",
                            y = "(H-h)",
                            repeatlast = false
                        };

                        // Add the overlay filter to the current main stream
                        filterBuilder.Append(overlayFilter);

                        // and connect to its second input:
                        command.Connect(videoFilterChainBuilder.ChainOutput, overlayFilter.Inputs[1]);
                        // Input 0 of the overlay takes the main chain through Append, and input 1
                        // takes the subtitle chain.
                        break;
                    default:
                        break;
                }
            }

            // The reverse mapping is added only while frames are still in a hardware context; a
            // software step such as an overlay has already downloaded them, so there is nothing
            // left to map back.
            if (addAtTheEnd && filterBuilder.CurrentState.HardwareContext != HardwareContexts.None)
            {
                // We got a tonemapping filter chain, reverse back to qsv.
                filterBuilder.Append(new hwmap
                {
                    derive_device = "qsv",
                    reverse = 1,
                    extra_hw_frames = 16,
                    mode = hwmap.modeEnum.write
                });
            }

            // A QSV decoder or a configured filter hardware device means the encoder expects QSV
            // frames, so frames are uploaded again with the extra frame pool.
            if (videoDecoder.EncoderFramework == SecondaryFrameworks.QSV ||
                command.Options.filter_hw_device?.Length > 0)
            {
                // Some encoders would throw otherwise (mjpeg).
                filterBuilder.EnsureHardwareContext(HardwareContexts.QSV, ExtraHardwareFramesCount);
            }

            // Connects the final filter state to the encoder; this must come after every filter
            // has been appended.
            filterBuilder.ConnectOutput(outputStreamVideo, videoEncoder.Codec);

            // Log all steps
            processingPlan.LogProcessingPlan(Log);

            // Log final states
            filterBuilder.LogProcessingStates();
        }

        /// <summary>
        /// Supported only when the demand's exact runtime type is listed in ProcessingOrder; a
        /// subclass of a listed demand type does not match.
        /// </summary>
        protected override bool SupportsProcessing(ProcessingDemandBase demand, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
        {
            return ProcessingOrder.Any(e => e == demand.GetType());
        }

        /// <summary>
        /// Scaling and deinterlacing can always run in hardware. Color conversion is refused only
        /// when the decoder is not QSV and the encoder lacks 10-bit processing. Subtitle and other
        /// demands are always software.
        /// </summary>
        protected override bool SupportsProcessingInHardware(ProcessingStep step, ProcessingDemandBase demand, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
        {
            switch (demand)
            {
                case ScalingDemand _:
                case DeinterlaceDemand _:
                    return true;
                case ColorConversionDemand colorConversionDemand:
                    if (videoDecoder.SecondaryFramework != SecondaryFrameworks.QSV && !videoEncoder.CodecDeviceInfo.Capabilities.Supports10BitProcessing)
                    {
                        return false;
                    }

                    return true;
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// A new array is returned on each access. The order sets the plan's order: deinterlace
        /// before scaling, then color conversion, then subtitles.
        /// </summary>
        protected override Type[] ProcessingOrder =>
            new[]
        {
            typeof(DeinterlaceDemand),
            typeof(ScalingDemand),
            typeof(ColorConversionDemand),
            typeof(SubtitleBurnInDemand),
            typeof(SubtitleOverlayDemand)
        };

        /// <summary>
        /// Leaves any hardware context so that software filters receive frames in system memory.
        /// </summary>
        protected override void EnsureSoftwareContext(
            StateTrackingFilterBuilder filterBuilder)
        {
            filterBuilder.EnsureSoftwareContext();
        }

        /// <summary>
        /// Every hardware filter in this builder runs in the QSV context, with the same extra frame
        /// pool.
        /// </summary>
        protected override void EnsureHardwareContext(
            StateTrackingFilterBuilder filterBuilder)
        {
            filterBuilder.EnsureHardwareContext(HardwareContexts.QSV, ExtraHardwareFramesCount);
        }

        /// <summary>
        /// Decoded frames may stay in hardware only when decoder and encoder share the same
        /// framework (D3D9, D3D11 or DRM) and the same device. A missing CodecDeviceInfo makes the
        /// framework comparisons false, so the step falls back to software.
        /// </summary>
        protected override void CheckInputStep(ProcessingStep inputStep, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
        {
            // DXVA2 ↔ DXVA2
            if (videoEncoder.CodecDeviceInfo?.HardwareContextFramework == SecondaryFrameworks.D3D9 &&
                videoDecoder.CodecDeviceInfo?.HardwareContextFramework == SecondaryFrameworks.D3D9 &&
                videoEncoder.CodecDeviceInfo?.Adapter == videoDecoder.CodecDeviceInfo?.Adapter)
            {
                // Both sides use D3D9 on the same adapter, so frames can pass through the DXVA2
                // path without a download.
                inputStep.CanDoInHardware = true; // DXVA2
                inputStep.Reason = $"Same adapter Id ({videoEncoder.CodecDeviceInfo?.Adapter}), same hardware context (D3D9)";
                return;
            }

            // D3D11 ↔ D3D11
            if (videoEncoder.CodecDeviceInfo?.HardwareContextFramework == SecondaryFrameworks.D3D11 &&
                videoDecoder.CodecDeviceInfo?.HardwareContextFramework == SecondaryFrameworks.D3D11 &&
                videoEncoder.CodecDeviceInfo?.Adapter == videoDecoder.CodecDeviceInfo?.Adapter)
            {
                // Same check for D3D11: equal framework on both sides and equal adapter on both
                // sides.
                inputStep.CanDoInHardware = true; // D3D11VA
                inputStep.Reason = $"Same adapter Id ({videoEncoder.CodecDeviceInfo?.Adapter}), same hardware context (D3D11)";
                return;
            }

            // DRM ↔ DRM
            if (videoEncoder.CodecDeviceInfo?.HardwareContextFramework == SecondaryFrameworks.DRM &&
                videoDecoder.CodecDeviceInfo?.HardwareContextFramework == SecondaryFrameworks.DRM &&
                !string.IsNullOrEmpty(videoEncoder.CodecDeviceInfo?.DrmNode) &&
                videoEncoder.CodecDeviceInfo?.DrmNode == videoDecoder.CodecDeviceInfo?.DrmNode)
            {
                inputStep.CanDoInHardware = true; // DRM_PRIME
                inputStep.Reason = $"Same adapter ({videoEncoder.CodecDeviceInfo?.DrmNode}), same hardware context (DRM Node)";
                return;
            }

            // Any other combination, such as mixed frameworks or different adapters, keeps the
            // input step in software and logs both frameworks as the reason.
            inputStep.CanDoInHardware = false;
            inputStep.Reason = $"Incompatible hardware context. (Decoder: {videoDecoder.SecondaryFramework}, Encoder {videoEncoder.SecondaryFramework})";
        }

        /// <summary>
        /// A null encoder throws ArgumentNullException, and a non-QuickSync encoder throws
        /// InvalidOperationException, so SetupVideoPipeline never runs with a mismatched builder.
        /// </summary>
        protected override void CheckRequirements(ConfiguredVideoEncoder videoEncoder)
        {
            if (videoEncoder == null)
            {
                throw new ArgumentNullException(nameof(videoEncoder));
            }

            if (videoEncoder.Codec.SecondaryFramework != SecondaryFrameworks.QSV)
            {
                throw new InvalidOperationException($"{nameof(PipelineBuilderQuickSync)} requires a QuickSync encoder");
            }
        }
    }
}
#pragma warning restore IDE0060 // remove unused parameters
#pragma warning restore CA1416
