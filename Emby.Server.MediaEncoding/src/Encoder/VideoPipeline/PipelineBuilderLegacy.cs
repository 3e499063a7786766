/*
 * Builds the video part of an ffmpeg command: configures the decoder, creates and parameterises
 * the encoder, then appends filters to one chain that starts at the stream feeding the video
 * output. The filters go in a fixed order: graphic subtitle overlay, an optional hardware upload,
 * deinterlace, scale, and subtitle burn-in. The output is moved onto the chain's end as the last
 * step. One local value, the hardware filter context, records which device the frames are on, and
 * it picks the variant of each filter. It is raised from Software only when decoder and encoder
 * share a framework, or when VAAPI frames are uploaded. The protected helpers build the overlay's
 * subtitle input, choose a scaler for the context, crop and scale in two stages, and add burn-in
 * filters.
 */
using System;
using System.Linq;
using System.Text;
using Emby.Media.Common.Extensions;
using Emby.Ffmpeg.Util;
using MediaBrowser.Controller.Codecs;
using MediaBrowser.Controller.MediaEncoding;
using Emby.Server.MediaEncoding.Codecs.Common;
using Emby.Server.MediaEncoding.Codecs.Common.Exceptions;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Server.MediaEncoding.Encoder.Demands.Processing;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.CommandGenerators;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.Filters;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Containers;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.FilterGraph;
using Emby.Ffmpeg.Model.Input;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Ffmpeg.Model.Output;
using Emby.Ffmpeg.Lib.Options;
using Emby.Ffmpeg.Lib.VideoDecoders;
using Emby.Ffmpeg.Lib.VideoEncoders;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Operations.Builders;
using Emby.Ffmpeg.Operations.Input;
using Emby.Ffmpeg.Operations.Output;
using Emby.Media.Model.Types;
using Emby.Media.Model.Streams;
using Emby.Media.Model.Containers;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.CommandGenerators.Utilities;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.Decoders;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.Encoders;
using Emby.Server.MediaEncoding.Helpers;
using Emby.Media.Model.Common;
using Emby.Ffmpeg.Lib.VideoDecoders.VideoConverters;

namespace Emby.Server.MediaEncoding.Encoder.VideoPipeline
{
    /// <summary>
    /// The helpers are protected, and the burn-in helper is virtual, so derived classes can call or
    /// replace them.
    /// </summary>
    public class PipelineBuilderLegacy : IPipelineBuilder
    {
        public PipelineBuilderLegacy(IFfmpegManager ffmpegManager, ValidationLog log, EncodingDiagnosticOptions diagnosticOptions)
        {
            FfmpegManager = ffmpegManager;
            Log = log;
        }

        /// <summary>
        /// Read for its FfmpegCapabilities when deciding whether CUDA filters can be used.
        /// </summary>
        protected IFfmpegManager FfmpegManager { get; }

        protected ValidationLog Log { get; }

        /// <summary>
        /// Output0.Video0 must already be connected to its input stream, because the filter chain
        /// is started from that stream and the output is rewired to the chain's end at the close.
        /// videoDecoder may be null; then no decoder is configured, and only a VAAPI encoder moves
        /// the filter context off Software.
        /// </summary>
        public void SetupVideoPipeline(DemandsList demands, FfmpegCommand command, ConfiguredVideoDecoder videoDecoder, ConfiguredVideoEncoder videoEncoder)
        {
            // Starts at Software and selects the deinterlace, scaling and burn-in filter variants
            // below, so it must be final before the deinterlace step.
            var hardwareFilterContext = SecondaryFrameworks.Software;
            // Set by every deinterlace branch that appends a filter, the software yadif one
            // included. The burn-in branches read it to decide whether an unsized hardware scaler
            // must come first.
            var hardwareDeinterlaceApplied = false;
            var videoOutput = command.Output0.Video0;

            var videoInputDemands = demands.Get<VideoInputDemand>();
            // Bit depth above 8 counts as HDR, and a null depth compares false, so unknown depth
            // is treated as SDR. For example, 10 gives true and 8 gives false.
            var isOutputHdr = videoInputDemands.BitDepth is > 8;

            if (videoDecoder != null)
            {
                // Computed once and reused for the direct-decode choice and for both
                // hardware-device setups below.
                var hasSubtitleOverlay = demands.ContainsKey(typeof(SubtitleOverlayDemand));
                // disable direct decoding to HW frames if we have subtitle(s) overlay because ffmpeg filters doesn't work with them
                var decodeDirect = videoEncoder.Codec.IsHardwareCodec && !hasSubtitleOverlay && !isOutputHdr &&
                                   videoEncoder.Codec.SecondaryFramework == videoDecoder.Codec.SecondaryFramework;

                // decodeDirect is true only for a hardware encoder on the decoder's own framework
                // with no overlay and SDR input. For example, QSV decoding into a QSV encoder of
                // 8-bit video without an overlay.
                videoDecoder.Codec.SetupVideoDecoder(demands, command, command.Input0.Video0, decodeDirect);

                // A VAAPI encoder gets a filtering device when frames will not arrive as VAAPI
                // surfaces. That happens when the decoder is another framework or when an overlay
                // keeps frames in system memory. The hwupload added further down then sends frames
                // to that device.
                if (videoEncoder.Codec.SecondaryFramework == SecondaryFrameworks.VAAPI && (videoDecoder.Codec.SecondaryFramework != SecondaryFrameworks.VAAPI || hasSubtitleOverlay))
                    videoEncoder.Codec.CommandGenerator.SetupHardwareDeviceForFiltering(videoEncoder.Codec, videoEncoder.EncoderParameters, command);

                // Same setup for NVENC, but only when the CUDA filters exist, the decoder is not
                // NVENC, and there is neither an overlay nor HDR input.
                if (videoEncoder.Codec.SecondaryFramework == SecondaryFrameworks.NVENC && IsCudaFiltersAvailable(FfmpegManager.FfmpegCapabilities) && videoDecoder.Codec.SecondaryFramework != SecondaryFrameworks.NVENC && !hasSubtitleOverlay && !isOutputHdr)
                    videoEncoder.Codec.CommandGenerator.SetupHardwareDeviceForFiltering(videoEncoder.Codec, videoEncoder.EncoderParameters, command);
            }

            // The encoder object must exist before AddScalingFilter runs, because in the
            // MediaCodec case it sets the output size on this encoder.
            command.Output0.Video0.Encoder = videoEncoder.Codec.CreateFfmpegEncoder();

            videoEncoder.Codec.CommandGenerator.SetEncoderParameters(command, videoEncoder.Codec, videoEncoder.EncoderParameters, demands, demands.Get<VideoOutputDemand>());

            // Filters below are appended in the order of these steps, so their sequence in the
            // graph follows the code's sequence.
            var filterBuilder = new FilterBuilderBase(command, command.Output0.Video0.InputStream);

            var subtitleOverlayDemand = demands.Get<SubtitleOverlayDemand>();

            if (subtitleOverlayDemand != null)
            {
                // Builds the subtitle picture, optionally scaled, as a separate chain that becomes
                // the overlay's second input.
                var overlayBase = GetGraphicSubtitleOverlayParam(command, videoDecoder, subtitleOverlayDemand, demands.Get<VideoOutputDemand>());

                // The overlay is the first filter on the main chain, so subtitles are drawn before
                // deinterlacing and scaling. (W-w)/2 centres the picture horizontally, and H-h
                // puts its bottom edge on the frame's bottom edge.
                var overlayFilter = filterBuilder.AppendFilter<overlay>(new overlay());
                overlayFilter.Filter.x = "(W-w)/2";
                overlayFilter.Filter.y = "(H-h)";
                overlayFilter.Filter.repeatlast = false;

                // The subtitle chain feeds the overlay's second pin; the first pin takes the main
                // chain.
                command.Connect(overlayBase.ChainOutput, overlayFilter.InputPin1);
            }

            // MediaCodec becomes the filter context only when both ends are MediaCodec. That
            // context adds no deinterlacer and leaves scaling to the encoder.
            if (videoEncoder.Codec.SecondaryFramework == SecondaryFrameworks.MediaCodec && videoDecoder != null && videoDecoder.Codec.SecondaryFramework == SecondaryFrameworks.MediaCodec)
            {
                hardwareFilterContext = SecondaryFrameworks.MediaCodec;
            }

            // With VAAPI on both ends, frames are already VAAPI surfaces. The exception is an
            // overlay drawn in system memory, whose result is set to nv12 and uploaded again.
            if (videoEncoder.Codec.SecondaryFramework == SecondaryFrameworks.VAAPI && videoDecoder != null && videoDecoder.Codec.SecondaryFramework == SecondaryFrameworks.VAAPI)
            {
                hardwareFilterContext = SecondaryFrameworks.VAAPI;
                if (subtitleOverlayDemand != null)
                {
                    filterBuilder.AppendFilter<format>(new format()).Filter.pix_fmts = String.Join("|", "nv12", "vaapi");
                    filterBuilder.AppendFilter<hwupload>(new hwupload());
                }
            }
            else if (videoEncoder.Codec.SecondaryFramework == SecondaryFrameworks.VAAPI)
            {
                // A VAAPI encoder fed by another decoder, or by no decoder, always gets its frames
                // uploaded here. This makes VAAPI the filter context even when decoding is done in
                // software.
                filterBuilder.AppendFilter<format>(new format()).Filter.pix_fmts = String.Join("|", "nv12", "vaapi");
                filterBuilder.AppendFilter<hwupload>(new hwupload());

                hardwareFilterContext = SecondaryFrameworks.VAAPI;
            }

            // QSV frames stay on the device only with a QSV decoder; otherwise the context stays
            // Software.
            if (videoEncoder.Codec.SecondaryFramework == SecondaryFrameworks.QSV && videoDecoder != null && videoDecoder.Codec.SecondaryFramework == SecondaryFrameworks.QSV)
            {
                hardwareFilterContext = SecondaryFrameworks.QSV;
            }

            // NVENC needs the CUDA filters, no overlay and SDR input, the same limits that apply
            // to direct decoding. If any one fails, filtering stays in software.
            if (videoEncoder.Codec.SecondaryFramework == SecondaryFrameworks.NVENC && videoDecoder != null && videoDecoder.Codec.SecondaryFramework == SecondaryFrameworks.NVENC && IsCudaFiltersAvailable(FfmpegManager.FfmpegCapabilities) && subtitleOverlayDemand == null && !isOutputHdr)
            {
                hardwareFilterContext = SecondaryFrameworks.NVENC;
            }

            // Each context gets its own deinterlacer, and MediaCodec gets none. In the software
            // default, yadif mode 0 emits one frame per input frame, and deint 0 deinterlaces
            // every frame.
            if (demands.Get<DeinterlaceDemand>() != null)
            {
                switch (hardwareFilterContext)
                {
                    case SecondaryFrameworks.MediaCodec:
                        break;
                    case SecondaryFrameworks.QSV:
                        filterBuilder.AppendFilter<vpp_qsv>(new vpp_qsv()).Filter.deinterlace = vpp_qsv.deinterlaceEnum._2;
                        hardwareDeinterlaceApplied = true;
                        break;
                    case SecondaryFrameworks.VAAPI:
                        filterBuilder.AppendFilter<deinterlace_vaapi>(new deinterlace_vaapi());
                        hardwareDeinterlaceApplied = true;
                        break;
                    case SecondaryFrameworks.NVENC:
                        filterBuilder.AppendFilter<yadif_cuda>(new yadif_cuda());
                        hardwareDeinterlaceApplied = true;
                        break;
                    default:
                        var yadifFilter = filterBuilder.AppendFilter<yadif>(new yadif());
                        yadifFilter.Filter.mode = yadif.modeEnum._0;
                        yadifFilter.Filter.parity = yadif.parityEnum.Nil;
                        yadifFilter.Filter.deint = yadif.deintEnum._0;
                        hardwareDeinterlaceApplied = true;
                        break;
                }
            }

            // Scaling comes after deinterlacing, so the deinterlacer works on source-size frames.
            var scalingDemand = demands.Get<ScalingDemand>();

            if (scalingDemand is not null)
            {
                // The return value is not read; AddScalingFilter returns true on every path.
                AddScalingFilter(filterBuilder, scalingDemand, hardwareFilterContext, videoDecoder, videoOutput);
            }

            var subtitleBurnInDemand = demands.Get<SubtitleBurnInDemand>();

            // In each hardware context, frames are brought into system memory as nv12, drawn on by
            // the subtitles filter, and returned to the device. In the software default, including
            // the MediaCodec context, they are drawn on directly.
            if (subtitleBurnInDemand != null)
            {
                switch (hardwareFilterContext)
                {
                    case SecondaryFrameworks.QSV:
                        {
                            // An unsized scale_qsv is put first only when no deinterlacer or
                            // scaler has been appended in this context yet.
                            if (!hardwareDeinterlaceApplied && scalingDemand == null)
                            {
                                filterBuilder.AppendFilter<scale_qsv>(new scale_qsv());
                            }

                            // QSV frames are copied down with hwdownload and back up with
                            // hwupload, and the upload reserves 10 extra hardware frames.
                            filterBuilder.AppendFilter<hwdownload>(new hwdownload());
                            filterBuilder.AppendFilter<format>(new format()).Filter.pix_fmts = "nv12";
                            AddSubtitleBurnInFilters(filterBuilder, subtitleBurnInDemand);
                            filterBuilder.AppendFilter<hwupload>(new hwupload()).Filter.extra_hw_frames = 10;
                            break;
                        }
                    case SecondaryFrameworks.VAAPI:
                        {
                            if (!hardwareDeinterlaceApplied && scalingDemand == null)
                            {
                                filterBuilder.AppendFilter<scale_vaapi>(new scale_vaapi());
                            }

                            // VAAPI frames are mapped read-write in place rather than copied.
                            filterBuilder.AppendFilter<hwmap>(new hwmap()).Filter.mode = hwmap.modeEnum.read__write;
                            filterBuilder.AppendFilter<format>(new format()).Filter.pix_fmts = "nv12";
                            AddSubtitleBurnInFilters(filterBuilder, subtitleBurnInDemand);
                            // The second hwmap, with no mode set, maps the drawn frames back to
                            // the device.
                            filterBuilder.AppendFilter<hwmap>(new hwmap());
                            break;
                        }
                    case SecondaryFrameworks.NVENC:
                        {
                            // Same unsized-scaler rule as QSV, using scale_cuda.
                            if (!hardwareDeinterlaceApplied && scalingDemand == null)
                            {
                                filterBuilder.AppendFilter<scale_cuda>(new scale_cuda());
                            }

                            // CUDA frames are also mapped read-write with hwmap, drawn on as nv12,
                            // and mapped back.
                            filterBuilder.AppendFilter<hwmap>(new hwmap()).Filter.mode = hwmap.modeEnum.read__write;
                            filterBuilder.AppendFilter<format>(new format()).Filter.pix_fmts = "nv12";
                            AddSubtitleBurnInFilters(filterBuilder, subtitleBurnInDemand);
                            filterBuilder.AppendFilter<hwmap>(new hwmap());
                            break;
                        }
                    default:
                        {
                            // No transfer is needed, because frames are already in system memory.
                            AddSubtitleBurnInFilters(filterBuilder, subtitleBurnInDemand);
                            break;
                        }
                }
            }

            // Applies when frames never left software, the encoder is a hardware one and the input
            // is HDR. For example, a QSV encoder with a software decoder on 10-bit input gets
            // rgb48le, 16 bits per channel, as its pixel format.
            if ((
                    hardwareFilterContext == SecondaryFrameworks.Software && (
                        videoEncoder.Codec.SecondaryFramework == SecondaryFrameworks.NVENC ||
                        videoEncoder.Codec.SecondaryFramework == SecondaryFrameworks.QSV ||
                        videoEncoder.Codec.SecondaryFramework == SecondaryFrameworks.VAAPI)
                    && isOutputHdr))
            {
                videoOutput.Options.pix_fmt = ColorFormats.rgb48le.ToString();
            }

            // Last step: the output leaves the stream the chain started from and is attached to
            // the chain's end.
            command.Disconnect(videoOutput);
            command.Connect(filterBuilder.ChainOutput, videoOutput);
        }

        /// <summary>
        /// CUDA filters count as available only in a 64-bit process (pointer size 8). Even then,
        /// all three of hwupload_cuda, scale_cuda and yadif_cuda must be present in ffmpeg's filter
        /// list.
        /// </summary>
        private bool IsCudaFiltersAvailable(FfmpegCapabilities ffmpegCapabilities)
        {
            if (!IntPtr.Size.Equals(8))
            {
                return false;
            }

            return ffmpegCapabilities.VideoFilters.ContainsKey("hwupload_cuda")
                && ffmpegCapabilities.VideoFilters.ContainsKey("scale_cuda")
                && ffmpegCapabilities.VideoFilters.ContainsKey("yadif_cuda");
        }

        /// <summary>
        /// Returns a chain whose output is the subtitle picture for the overlay's second pin.
        /// External subtitles are added as a new input and mapped into the output. Internal ones
        /// are found by stream index in the first input, and an index with no match gives a null
        /// source.
        /// </summary>
        protected VideoFilterChainBuilder GetGraphicSubtitleOverlayParam(FfmpegCommand command, ConfiguredVideoDecoder videoDecoder, SubtitleOverlayDemand subtitleOverlayDemand, VideoOutputDemand videoOutputDemand)
        {
            IVideoStreamSource subtitleOverlayStreamSource;

            if (subtitleOverlayDemand.IsExternal)
            {
                var inputStreamContainer = new InputStreamContainer(new[] { subtitleOverlayDemand.ExternalSubtitleStream })
                {
                    Url = subtitleOverlayDemand.ExternalSubtitlePath
                };

                var commandInput = command.AddInput(inputStreamContainer);

                command.Output0.MapInputStream(commandInput.Subtitles0);

                // canvas_size is written as width:height; for example, 1920 and 1080 give
                // "1920:1080".
                if (subtitleOverlayDemand.InputStreamCanvasSize != null)
                    commandInput.Subtitles0.Options.canvas_size = String.Format("{0:D}:{1:D}", subtitleOverlayDemand.InputStreamCanvasSize.Value.Width, subtitleOverlayDemand.InputStreamCanvasSize.Value.Height);

                // Read back as the second input, the slot the added file takes when the main input
                // is the only one so far.
                subtitleOverlayStreamSource = command.Inputs[1].Subtitles0;
            }
            else
            {
                subtitleOverlayStreamSource = command.Input0.SubtitleStreams.FirstOrDefault(e => e.Stream.Index == subtitleOverlayDemand.InternalSubtitleStreamIndex);
            }

            var chainBuilder = new VideoFilterChainBuilder(command, subtitleOverlayStreamSource);

            // With an NVENC decoder but no CUDA filters, the picture is fitted to the requested
            // output size; otherwise it is fitted to the source video size. In both cases
            // force_original_aspect_ratio=decrease shrinks it to fit inside that box without
            // stretching.
            if (videoDecoder != null && videoDecoder.Codec.SecondaryFramework == SecondaryFrameworks.NVENC && !IsCudaFiltersAvailable(FfmpegManager.FfmpegCapabilities))
            {
                // Only a set size greater than the default Resolution triggers scaling; a null
                // size compares false and skips it.
                if (videoOutputDemand.OutputSize > default(Resolution))
                {
                    var scaleFilter = chainBuilder.AppendFilter<scale>(new scale());
                    scaleFilter.Filter.width = videoOutputDemand.OutputSize.Value.Width.ToString("D");
                    scaleFilter.Filter.height = videoOutputDemand.OutputSize.Value.Height.ToString("D");
                    scaleFilter.Filter.force_original_aspect_ratio = scale.force_original_aspect_ratioEnum.decrease;
                }
            }
            else
            {
                // Without a source size, the subtitle picture is used at its own size.
                if (subtitleOverlayDemand.SourceVideoSize != null)
                {
                    var scaleFilter = chainBuilder.AppendFilter<scale>(new scale());
                    scaleFilter.Filter.width = subtitleOverlayDemand.SourceVideoSize.Value.Width.ToString("D");
                    scaleFilter.Filter.height = subtitleOverlayDemand.SourceVideoSize.Value.Height.ToString("D");
                    scaleFilter.Filter.force_original_aspect_ratio = scale.force_original_aspect_ratioEnum.decrease;
                }
            }

            return chainBuilder;
        }

        // returns true if the filtering was handled by underlying code
        protected bool AddScalingFilter(FilterBuilderBase filterBuilder, ScalingDemand scalingDemand, SecondaryFrameworks filterHardwareContext, ConfiguredVideoDecoder videoDecoder, OutputStreamVideo outputStreamVideo)
        {
            switch (filterHardwareContext)
            {
                case SecondaryFrameworks.QSV:
                    if (videoDecoder != null && videoDecoder.Codec.SecondaryFramework == SecondaryFrameworks.QSV)
                    {
                        var scaleFilter = filterBuilder.AppendFilter<scale_qsv>(new scale_qsv());
                        scaleFilter.Filter.w = scalingDemand.Width;
                        scaleFilter.Filter.h = scalingDemand.Height;
                        return true;
                    }
                    break;

                case SecondaryFrameworks.VAAPI:
                    {
                        var scaleFilter = filterBuilder.AppendFilter<scale_vaapi>(new scale_vaapi());
                        scaleFilter.Filter.w = scalingDemand.Width;
                        scaleFilter.Filter.h = scalingDemand.Height;
                        return true;
                    }

                case SecondaryFrameworks.NVENC:
                    {
                        var scaleFilter = filterBuilder.AppendFilter<scale_cuda>(new scale_cuda());
                        scaleFilter.Filter.w = scalingDemand.Width;
                        scaleFilter.Filter.h = scalingDemand.Height;
                        return true;
                    }

                case SecondaryFrameworks.MediaCodec:
                    // MediaCodec gets no filter; the numeric size is set on the H.264 or HEVC
                    // MediaCodec encoder instead. If either width or height is not a plain
                    // integer, nothing is set and the size is left alone, yet true is still
                    // returned.
                    if (int.TryParse(scalingDemand.Width, out var width) && int.TryParse(scalingDemand.Height, out var height))
                    {
                        System.Drawing.Size wantedSize = new System.Drawing.Size(width, height);

                        var encoderH264 = outputStreamVideo.Encoder as h264_mediacodecndk;
                        if (encoderH264 != null)
                        {
                            encoderH264.mediacodec_output_size = wantedSize;
                        }

                        var encoderH265 = outputStreamVideo.Encoder as hevc_mediacodecndk;
                        if (encoderH265 != null)
                        {
                            encoderH265.mediacodec_output_size = wantedSize;
                        }
                    }

                    // Scaling is handled by MediaCodec directly, so don't add any indicator to the filter graph for this
                    return true;
            }

            // Reached by the Software context and by QSV without a QSV decoder. For example,
            // "1280" and "720" produce scale=1280:720.
            var defaultScaleFilter = filterBuilder.AppendFilter<scale>(new scale());
            defaultScaleFilter.Filter.width = scalingDemand.Width;
            defaultScaleFilter.Filter.height = scalingDemand.Height;

            return true;
        }

        /// <summary>
        /// Crops and rescales in two stages from Crop3dDemand values. First a region is cut from
        /// the top-left corner and optionally scaled. The display aspect is then set from the new
        /// size (dar=a is width/height). A second region is cut at its given offset, the sample
        /// aspect is reset to 1:1, and the result is scaled to the final size. Always returns true.
        /// </summary>
        protected bool Add3DScalingFilter(VideoFilterChainBuilder filterBuilder, Crop3dDemand crop3dDemand)
        {
            var crop1 = filterBuilder.AppendFilter<crop>(new crop());
            crop1.Filter.w = crop3dDemand.Crop1W;
            crop1.Filter.h = crop3dDemand.Crop1H;
            crop1.Filter.x = "0";
            crop1.Filter.y = "0";

            // The first scale is skipped unless both of its dimensions are non-empty.
            if (crop3dDemand.Scale1W.IsNotEmpty() && crop3dDemand.Scale1H.IsNotEmpty())
            {
                var scale1 = filterBuilder.AppendFilter<scale>(new scale());
                scale1.Filter.width = crop3dDemand.Scale1W;
                scale1.Filter.height = crop3dDemand.Scale1H;
            }

            var setdarFilter = filterBuilder.AppendFilter<setdar>(new setdar());
            setdarFilter.Filter.dar = "a";

            var crop2 = filterBuilder.AppendFilter<crop>(new crop());
            crop2.Filter.w = crop3dDemand.Crop2W;
            crop2.Filter.h = crop3dDemand.Crop2H;
            crop2.Filter.x = crop3dDemand.Crop2X;
            crop2.Filter.y = crop3dDemand.Crop2Y;

            var setsarFilter = filterBuilder.AppendFilter<setsar>(new setsar());
            setsarFilter.Filter.sar = "1";

            var scale2 = filterBuilder.AppendFilter<scale>(new scale());
            scale2.Filter.width = crop3dDemand.Scale2W;
            scale2.Filter.height = crop3dDemand.Scale2H;

            return true;
        }

        /// <summary>
        /// Adds ffmpeg's subtitles filter, which renders SubtitlePath with the given forced style,
        /// fonts directory and character encoding onto the frames in system memory.
        /// </summary>
        protected virtual void AddSubtitleBurnInFilters(FilterBuilderBase filterBuilder, SubtitleBurnInDemand subtitleBurnInDemand)
        {
            var subtitleFilter = new subtitles()
            {
                force_style = subtitleBurnInDemand.ForceStyle,
                fontsdir = subtitleBurnInDemand.FontsDir,
                filename = (subtitleBurnInDemand.SubtitlePath),
                charenc = subtitleBurnInDemand.CharEncoding
            };
            // For subtitles inside the media file, si picks which of its subtitle streams to
            // render. For external files it is left unset.
            if (!subtitleBurnInDemand.IsExternal)
            {
                subtitleFilter.si = subtitleBurnInDemand.InternalIndexInSubtitleStreams;
            }

            filterBuilder.Append(subtitleFilter);

            // An optional setpts follows the subtitles filter and is skipped when the expression
            // is empty.
            if (subtitleBurnInDemand.SetPtsExpression.IsNotEmpty())
            {
                filterBuilder.Append(new setpts() { expr = subtitleBurnInDemand.SetPtsExpression });
            }
        }
    }
}
