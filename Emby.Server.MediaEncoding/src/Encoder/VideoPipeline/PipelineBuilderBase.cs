using Emby.Ffmpeg.Lib;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Containers;
using Emby.Ffmpeg.Model.FilterGraph;
using Emby.Ffmpeg.Model.Input;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Ffmpeg.Operations.Builders;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Interfaces;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Encoder.Demands;
using Emby.Server.MediaEncoding.Encoder.Demands.Output;
using Emby.Server.MediaEncoding.Encoder.Demands.Processing;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.Filters;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.ProcessingSteps;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Configuration.ToneMapping;
using Emby.Server.MediaEncoding.Configuration;
using ColorFormats = Emby.Media.Model.Enums.ColorFormats;
using ColorPrimaries = Emby.Media.Model.Enums.ColorPrimaries;
using ColorSpaces = Emby.Media.Model.Enums.ColorSpaces;
using ColorTransfers = Emby.Media.Model.Enums.ColorTransfers;
using MediaBrowser.Controller.MediaEncoding;
using Emby.Media.Model.Streams;

namespace Emby.Server.MediaEncoding.Encoder.VideoPipeline
{
    /// <summary>
    /// Pipeline builder base, handles most of the interaction with Ffmpeg intermediate.
    /// </summary>
    public abstract class PipelineBuilderBase : IPipelineBuilder
    {
        protected PipelineBuilderBase(IFfmpegManager ffmpegManager, ValidationLog log, ToneMapOptions toneMapOptions, EncodingDiagnosticOptions diagnosticOptions)
        {
            Log = log;
            ToneMapOptions = toneMapOptions;
            FfmpegManager = ffmpegManager;
            DiagnosticOptions = diagnosticOptions;
        }

        protected IFfmpegManager FfmpegManager { get; }

        protected ValidationLog Log { get; }

        public ToneMapOptions ToneMapOptions { get; }

        protected EncodingDiagnosticOptions DiagnosticOptions { get; }

        protected abstract Type[] ProcessingOrder { get; }

        /// <inheritdoc />
        public abstract void SetupVideoPipeline(
            DemandsList demands,
            FfmpegCommand command,
            ConfiguredVideoDecoder videoDecoder,
            ConfiguredVideoEncoder videoEncoder);

        /// <summary>
        /// Configure the processing plan, deciding if any processing could or should be done in hardware.
        /// </summary>
        /// <param name="processingPlan">Processing plan to setup.</param>
        /// <param name="deviceCapabilities">Device capabilities.</param>
        protected virtual void ConfigureProcessingPlan(
            ProcessingPlan processingPlan,
            ICodecDeviceCapabilities deviceCapabilities)
        {
            // 1. Check input and see if it could do processing in hardware.
            var inputStepHardwarePossible = processingPlan.InputStep.CanDoInHardware;

            // A plan with no software steps and a hardware-capable input goes fully to hardware;
            // the four rules below cover each combination of these two flags.
            var containsSoftwareProcessing = processingPlan.ContainsSoftwareProcessing;

            // Does pipeline work should start as soon as possible.
            // This means output can be hardware as well as processing.
            var processingHardwarePreferred = processingPlan.HaveHwProcessingBeforeSoftwareProcessing;

            // 2. Check what processing we need to do.
            var doProcessingInHardware = false;

            // 2.1 If all processing could be done with HW
            // or if decoder supports hardware processing.
            if (!containsSoftwareProcessing && inputStepHardwarePossible)
            {
                doProcessingInHardware = true;
            }

            // If we have no software processing, but still have software input,
            // the decoder says no, but we can do all the processing in hardware
            // and have the capability to copy into hardware.
            if (!containsSoftwareProcessing
                && !inputStepHardwarePossible
                && deviceCapabilities.SupportsHwUpload
                && deviceCapabilities.SupportsStandaloneDeviceInit)
            {
                doProcessingInHardware = true;
            }

            // If there is any chance for the pipeline to fail, then processing should not be done in HW.
            // This includes adding frame uploads.
            if (containsSoftwareProcessing && !inputStepHardwarePossible)
            {
                // Software steps with software input would need frames uploaded to the device and
                // downloaded again, so the whole chain stays in software.
                doProcessingInHardware = false;
            }

            // If we have both input step able to do HW and software processing, prefer whatever comes first.
            if (containsSoftwareProcessing && inputStepHardwarePossible)
            {
                // Both flags set: the decision follows whether hardware-capable steps come before
                // the first software step, so frames stay on the device as long as possible.
                doProcessingInHardware = processingHardwarePreferred;
            }

            // 2.1 Input step is hardware and we will copy frames to hardware.
            if (processingPlan.InputStep.CanDoInHardware && doProcessingInHardware)
            {
                processingPlan.InputStep.WillDoInHardware = true;
            }

            // 2.2 Do processing in hardware, all steps should be able to do hardware, as frames are still in the accelerator.
            if (doProcessingInHardware)
            {
                // Steps are marked from the front only until the first step that cannot run in
                // hardware; everything after it stays software even if capable, because frames
                // leave the device at that point.
                foreach (var processingStep in processingPlan.ProcessingSteps)
                {
                    if (!processingStep.CanDoInHardware)
                    {
                        break;
                    }

                    processingStep.WillDoInHardware = true;
                }
            }

            // 3. Check output and see if we can do processing in hardware.
            if (processingPlan.OutputStep.CanDoInHardware &&
                deviceCapabilities.SupportsHwUpload)
            {
                // Additional checks if either of those apply.
                // - If frames are able to run on device without copy, then we are guaranteed to be hw frames.
                // - If processing is already done in hardware.
                if (deviceCapabilities.SupportsStandaloneDeviceInit || processingPlan.InputStep.WillDoInHardware)
                {
                    // Walks backwards from the encoder, marking trailing hardware-capable steps so
                    // frames can be uploaded once near the end. Stops at the first software step
                    // from the back, so a software step is never followed by a download. Steps
                    // already marked by the forward pass are marked again with no effect.
                    for (var i = processingPlan.ProcessingSteps.Count - 1; i >= 0; i--)
                    {
                        if (!processingPlan.ProcessingSteps[i].CanDoInHardware)
                        {
                            break;
                        }

                        processingPlan.ProcessingSteps[i].WillDoInHardware = true;
                    }
                }
            }
        }

        /// <summary>
        /// Creates the processing plan, with processing steps required to complete.
        /// </summary>
        /// <param name="demands">Demands from command to process.</param>
        /// <param name="videoDecoder">Decoder to use.</param>
        /// <param name="videoEncoder">Encoder to use.</param>
        /// <param name="processingOrder">Processing order of pipelines.</param>
        /// <returns>Processing plan</returns>
        protected virtual ProcessingPlan CreateProcessingPlan(
            DemandsList demands,
            VideoDecoderBase videoDecoder,
            VideoEncoderBase videoEncoder,
            IList<Type> processingOrder)
        {
            // Steps are added in a fixed order: decoder, input, processing steps in
            // ProcessingOrder, output, encoder. ConfigureProcessingPlan relies on this order for
            // its forward and backward passes.
            var processingPlan = new ProcessingPlan();

            var decoderStep = new ProcessingStepDecoder(videoDecoder);
            processingPlan.Add(decoderStep);

            var videoInput = demands.Get<VideoInputDemand>();
            var inputStep = new ProcessingStep(videoInput);

            processingPlan.Add(inputStep);

            // A software decoder can never hand over hardware frames, so the input step is forced
            // to software before any subclass check runs.
            if (!decoderStep.CanDoInHardware)
            {
                inputStep.CanDoInHardware = false;
                inputStep.Reason = "Not a hardware decoder";
            }
            else
            {
                CheckInputStep(inputStep, videoEncoder, videoDecoder);
            }

            // The order of processingOrder, not of the demands list, decides filter order. Demands
            // missing from the list are ignored, as are demands that are not processing demands.
            foreach (var demandType in processingOrder)
            {
                if (demands.TryGetValue(demandType, out TranscodingDemandBase videoDemand))
                {
                    if (videoDemand is ProcessingDemandBase processingDemand)
                    {
                        var processingStep = CreateProcessingStep(processingDemand, videoEncoder, videoDecoder);
                        // A null step means the demand was rejected (by diagnostics or
                        // SupportsProcessing); it is logged and left out of the plan instead of
                        // failing the pipeline.
                        if (processingStep == null)
                        {
                            Log.AddWarning("{0}: PipelineBuilder does not support '{0}' processing.", videoDemand);
                            continue;
                        }

                        processingPlan.Add(processingStep);
                    }
                }
            }

            // Check output.
            var videoOutput = demands.Get<VideoOutputDemand>();
            var outputStep = new ProcessingStep(videoOutput);

            processingPlan.Add(outputStep);

            // A hardware encoder always marks the output step as hardware, independent of what
            // ConfigureProcessingPlan later decides for the processing steps.
            if (!videoEncoder.IsHardwareCodec)
            {
                outputStep.CanDoInHardware = false;
                outputStep.Reason = "Not a hardware encoder";
            }
            else
            {
                outputStep.CanDoInHardware = true;
                outputStep.WillDoInHardware = true;
                outputStep.Reason = "Hardware encoder";
            }

            var encoderStep = new ProcessingStepEncoder(videoEncoder);

            processingPlan.Add(encoderStep);

            return processingPlan;
        }

        protected ProcessingStep CreateProcessingStep(ProcessingDemandBase demand, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder)
        {
            // Diagnostic switch: scaling demands are dropped entirely, so output keeps the decoded
            // size.
            if (demand is ScalingDemand && DiagnosticOptions.TranscodingOptions.DisableScaling)
            {
                Log.AddWarning("Scaling is disabled due to diagnostic option");
                return null;
            }

            if (!SupportsProcessing(demand, videoEncoder, videoDecoder))
            {
                Log.AddWarning("{0} is not supported in this processing context", demand);
                return null;
            }

            var processingStep = new ProcessingStep(demand);

            // Check if processing step is pipeline hardware capable.
            processingStep.CanDoInHardware = SupportsProcessingInHardware(
                processingStep,
                demand,
                videoEncoder,
                videoDecoder);

            return processingStep;
        }

        /// <summary>
        /// This ensures that the filter chain is in software context, so software filters can be added.
        /// </summary>
        /// <param name="filterBuilder"></param>
        protected abstract void EnsureSoftwareContext(StateTrackingFilterBuilder filterBuilder);

        /// <summary>
        /// This ensures that the filter chain is in hardware context, so hardware filters can be added.
        /// </summary>
        /// <param name="filterBuilder"></param>
        protected abstract void EnsureHardwareContext(StateTrackingFilterBuilder filterBuilder);

        /// <summary>
        /// This checks if the requirements are met.
        /// </summary>
        /// <param name="videoEncoder"></param>
        protected abstract void CheckRequirements(ConfiguredVideoEncoder videoEncoder);

        /// <summary>
        /// This checks if the input step is compatible with the pipeline.
        /// </summary>
        /// <param name="inputStep"></param>
        /// <param name="videoEncoder"></param>
        /// <param name="videoDecoder"></param>
        protected abstract void CheckInputStep(
            ProcessingStep inputStep,
            VideoEncoderBase videoEncoder,
            VideoDecoderBase videoDecoder);

        /// <summary>
        /// This checks if the processing step supported.
        /// </summary>
        /// <param name="demand"></param>
        /// <param name="videoEncoder"></param>
        /// <param name="videoDecoder"></param>
        /// <returns></returns>
        protected abstract bool SupportsProcessing(
            ProcessingDemandBase demand,
            VideoEncoderBase videoEncoder,
            VideoDecoderBase videoDecoder);

        /// <summary>
        /// This checks if the processing step can be done in hardware.
        /// </summary>
        /// <param name="step"></param>
        /// <param name="demand"></param>
        /// <param name="videoEncoder"></param>
        /// <param name="videoDecoder"></param>
        /// <returns></returns>
        protected abstract bool SupportsProcessingInHardware(ProcessingStep step, ProcessingDemandBase demand, VideoEncoderBase videoEncoder, VideoDecoderBase videoDecoder);

        /// <summary>
        /// Builds subtitle overlay.
        /// </summary>
        /// <param name="command">Command to use.</param>
        /// <param name="subtitleOverlayDemand">subtitle overlay demand.</param>
        /// <param name="overlaySize">overlay size.</param>
        /// <returns>Filter chain builder.</returns>
        protected virtual VideoFilterChainBuilder CreateGraphicSubtitleChain(
            FfmpegCommand command,
            SubtitleOverlayDemand subtitleOverlayDemand,
            Resolution? overlaySize)
        {
            IVideoStreamSource subtitleSource;
            if (subtitleOverlayDemand.IsExternal)
            {
                // External subtitles are added as a second input so their stream can feed the
                // overlay chain.
                var container = new InputStreamContainer(new[] {subtitleOverlayDemand.ExternalSubtitleStream})
                {
                    Url = subtitleOverlayDemand.ExternalSubtitlePath
                };

                var subInput = command.AddInput(container);
                command.Output0.MapInputStream(subInput.Subtitles0, null);
                // Canvas size is set as "W:H" with plain integers, e.g. 1920 and 1080 give
                // "1920:1080"; it gives bitmap subtitles a frame to be positioned in.
                if (subtitleOverlayDemand.InputStreamCanvasSize.HasValue)
                {
                    subInput.Subtitles0.Options.canvas_size = string.Format(
                        "{0:D}:{1:D}",
                        subtitleOverlayDemand.InputStreamCanvasSize.Value.Width,
                        subtitleOverlayDemand.InputStreamCanvasSize.Value.Height);
                }

                // Assumes the external file became input index 1, right after the main input 0.
                subtitleSource = command.Inputs[1].Subtitles0;
            }
            else
            {
                var subtitleStreamsInFile = command.Input0.SubtitleStreams;
                // For embedded subtitles the stream is matched by absolute stream index; if none
                // matches, the source is null and no canvas size is set.
                var subtitleInputStream = subtitleStreamsInFile.FirstOrDefault(e => e.Stream.Index == subtitleOverlayDemand.InternalSubtitleStreamIndex);
                if (subtitleOverlayDemand.InputStreamCanvasSize.HasValue && subtitleInputStream != null)
                {
                    subtitleInputStream.Options.canvas_size = string.Format(
                        "{0:D}:{1:D}",
                        subtitleOverlayDemand.InputStreamCanvasSize.Value.Width,
                        subtitleOverlayDemand.InputStreamCanvasSize.Value.Height);
                }

                subtitleSource = subtitleInputStream;
            }

            var chainBuilder = new VideoFilterChainBuilder(command, subtitleSource);

            // An explicit overlay size wins; otherwise the subtitle picture is fitted to the
            // source video size. With neither, no scale filter is added and the subtitle keeps its
            // own size.
            var overlaySizeToUse = overlaySize ?? subtitleOverlayDemand.SourceVideoSize;
            if (overlaySizeToUse.HasValue)
            {
                var scaleInstance = chainBuilder.AppendFilter(new scale());
                scaleInstance.Filter.width = overlaySizeToUse.Value.Width.ToString("D");
                // Height -2 keeps aspect ratio and rounds to an even number, e.g. width 1280 on a
                // 4:3 image gives height 960. Combined with decrease, the result never exceeds the
                // requested box.
                scaleInstance.Filter.height = "-2";
                scaleInstance.Filter.force_original_aspect_ratio = scale.force_original_aspect_ratioEnum.decrease;
            }

            return chainBuilder;
        }

        /// <summary>
        /// Adds scaling to just be software.
        /// </summary>
        /// <param name="filterBuilder"></param>
        /// <param name="scalingDemand"></param>
        /// <returns>Status of the processing。</returns>
        protected virtual bool AddSoftwareScalingFilter(StateTrackingFilterBuilder filterBuilder, ScalingDemand scalingDemand)
        {
            // Every software filter first makes sure frames are in system memory; the subclass
            // inserts any download needed.
            EnsureSoftwareContext(filterBuilder);

            var appliedScaleFilter = new scale
            {
                width = scalingDemand.Width,
                height = scalingDemand.Height
            };

            filterBuilder.Append(appliedScaleFilter);

            return true;
        }

        /// <summary>
        /// Adds deinterlacing to filter builder.
        /// </summary>
        /// <param name="filterBuilder"></param>
        /// <param name="deinterlaceDemand"></param>
        /// <returns>Status of the processing。</returns>
        protected virtual bool AddSoftwareDeinterlacingFilter(StateTrackingFilterBuilder filterBuilder, DeinterlaceDemand deinterlaceDemand)
        {
            EnsureSoftwareContext(filterBuilder);

            // send_frame gives one output frame per input frame, so frame rate is unchanged.
            // deint=all deinterlaces every frame, not only ones flagged as interlaced.
            var yadifFilterInstance = new yadif
            {
                mode = yadif.modeEnum.send_frame,
                parity = yadif.parityEnum.auto,
                deint = yadif.deintEnum.all,
            };

            filterBuilder.Append(yadifFilterInstance);

            return true;
        }

        protected virtual void AddSoftware3DScalingFilter(StateTrackingFilterBuilder filterBuilder, Crop3dDemand crop3dDemand)
        {
            EnsureSoftwareContext(filterBuilder);

            // The first crop takes the top-left region (x=0, y=0), giving one view of a 3D frame.
            var cropFilter1 = filterBuilder.AppendFilter(new crop());
            cropFilter1.Filter.w = crop3dDemand.Crop1W;
            cropFilter1.Filter.h = crop3dDemand.Crop1H;
            cropFilter1.Filter.x = "0";
            cropFilter1.Filter.y = "0";

            // The intermediate scale is optional and only added when both dimensions are given.
            if (crop3dDemand.Scale1W.IsNotEmpty() && crop3dDemand.Scale1H.IsNotEmpty())
            {
                var scaleFilter1 = filterBuilder.AppendFilter(new scale());
                scaleFilter1.Filter.width = crop3dDemand.Scale1W;
                scaleFilter1.Filter.height = crop3dDemand.Scale1H;
            }

            var setdarFilter = filterBuilder.AppendFilter(new setdar());
            // "a" sets the display aspect ratio to the current width/height ratio, so the
            // following crop works on square geometry.
            setdarFilter.Filter.dar = "a";

            var cropFilter2 = filterBuilder.AppendFilter(new crop());
            cropFilter2.Filter.w = crop3dDemand.Crop2W;
            cropFilter2.Filter.h = crop3dDemand.Crop2H;
            cropFilter2.Filter.x = crop3dDemand.Crop2X;
            cropFilter2.Filter.y = crop3dDemand.Crop2Y;

            // SAR 1 before the final scale makes the output pixels square, so Scale2W/Scale2H are
            // true display dimensions.
            var setsarFilter = filterBuilder.AppendFilter(new setsar());
            setsarFilter.Filter.sar = "1";

            var scaleFilter2 = filterBuilder.AppendFilter(new scale());
            scaleFilter2.Filter.width = crop3dDemand.Scale2W;
            scaleFilter2.Filter.height = crop3dDemand.Scale2H;
        }

        /// <summary>
        /// Adds color conversion to demand pipeline.
        /// </summary>
        /// <param name="colorConversionDemand"></param>
        /// <param name="filterBuilder"></param>
        protected virtual void AddSoftwareColorConversionFilter(ColorConversionDemand colorConversionDemand, StateTrackingFilterBuilder filterBuilder)
        {
            // Skip if null or does not have color conversion demand.
            if (colorConversionDemand == null
                || !colorConversionDemand.OutputColorFormat.HasValue)
            {
                return;
            }

            // Skip if current format matches output already.
            if (filterBuilder.CurrentState.SwPixelFormat == colorConversionDemand.OutputColorFormat.GetValueOrDefault())
            {
                return;
            }

            EnsureSoftwareContext(filterBuilder);

            filterBuilder.Append(
                new format
                {
                    pix_fmts = colorConversionDemand.OutputColorFormat.ToString()
                });
        }

        /// <summary>
        /// Sets up software subtitle burn in filter.
        /// </summary>
        /// <param name="filterBuilder"></param>
        /// <param name="subtitleBurnInDemand"></param>
        protected virtual void AddSoftwareSubtitleBurnInFilter(
            StateTrackingFilterBuilder filterBuilder,
            SubtitleBurnInDemand subtitleBurnInDemand)
        {
            // Subtitle filter for burning in our subtitle.
            EnsureSoftwareContext(filterBuilder);

            var subtitlesFilterInstance = new subtitles
            {
                // Base is the source video, we are overlaying the subs on this.
                force_style = subtitleBurnInDemand.ForceStyle,
                fontsdir = subtitleBurnInDemand.FontsDir,
                filename = subtitleBurnInDemand.SubtitlePath,
                charenc = subtitleBurnInDemand.CharEncoding
            };

            // si picks the subtitle stream within the subtitle streams of the file, not the
            // absolute stream index; external files are read whole.
            if (!subtitleBurnInDemand.IsExternal)
            {
                subtitlesFilterInstance.si = subtitleBurnInDemand.InternalIndexInSubtitleStreams;
            }

            filterBuilder.Append(subtitlesFilterInstance);

            // Apply a PTS filter if set already.
            // This is for resuming burning captions with the remaining video.
            if (subtitleBurnInDemand.SetPtsExpression.IsNotEmpty())
            {
                filterBuilder.Append(
                    new setpts
                    {
                        expr = subtitleBurnInDemand.SetPtsExpression
                    });
            }
        }

        protected setparams CreateSetParamsFilterFromVideoStream(VideoStream sourceVideo)
        {
            // Values without a case are left unset on the filter, so setparams keeps the frame's
            // existing value for that property instead of guessing one.
            var setparamsFilter = new setparams();

            switch (sourceVideo.ColorPrimaries)
            {
                case ColorPrimaries.Bt709:
                    setparamsFilter.color_primaries = setparams.color_primariesEnum.bt709;
                    break;
                case ColorPrimaries.Bt470m:
                    setparamsFilter.color_primaries = setparams.color_primariesEnum.bt470m;
                    break;
                case ColorPrimaries.Bt470bg:
                    setparamsFilter.color_primaries = setparams.color_primariesEnum.bt470bg;
                    break;
                case ColorPrimaries.Smpte170m:
                    setparamsFilter.color_primaries = setparams.color_primariesEnum.smpte170m;
                    break;
                case ColorPrimaries.Smpte240m:
                    setparamsFilter.color_primaries = setparams.color_primariesEnum.smpte240m;
                    break;
                case ColorPrimaries.Film:
                    setparamsFilter.color_primaries = setparams.color_primariesEnum.film;
                    break;
                case ColorPrimaries.Bt2020:
                    setparamsFilter.color_primaries = setparams.color_primariesEnum.bt2020;
                    break;
                case ColorPrimaries.Smpte428:
                    setparamsFilter.color_primaries = setparams.color_primariesEnum.smpte428;
                    break;
                case ColorPrimaries.Smpte431:
                    setparamsFilter.color_primaries = setparams.color_primariesEnum.smpte431;
                    break;
                case ColorPrimaries.Smpte432:
                    setparamsFilter.color_primaries = setparams.color_primariesEnum.smpte432;
                    break;
                case ColorPrimaries.JedecP22:
                    setparamsFilter.color_primaries = setparams.color_primariesEnum.jedec_p22;
                    break;
            }

            switch (sourceVideo.ColorSpace)
            {
                case ColorSpaces.Bt709:
                    setparamsFilter.colorspace = setparams.colorspaceEnum.bt709;
                    break;
                case ColorSpaces.Fcc:
                    setparamsFilter.colorspace = setparams.colorspaceEnum.fcc;
                    break;
                case ColorSpaces.Bt470bg:
                    setparamsFilter.colorspace = setparams.colorspaceEnum.bt470bg;
                    break;
                case ColorSpaces.Smpte170m:
                    setparamsFilter.colorspace = setparams.colorspaceEnum.smpte170m;
                    break;
                case ColorSpaces.Smpte240m:
                    setparamsFilter.colorspace = setparams.colorspaceEnum.smpte240m;
                    break;
                case ColorSpaces.YCgCo:
                    setparamsFilter.colorspace = setparams.colorspaceEnum.ycgco;
                    break;
                case ColorSpaces.Bt2020NonConstant:
                    setparamsFilter.colorspace = setparams.colorspaceEnum.bt2020nc;
                    break;
                case ColorSpaces.Bt2020Constant:
                    setparamsFilter.colorspace = setparams.colorspaceEnum.bt2020c;
                    break;
                case ColorSpaces.Smpte2085:
                    setparamsFilter.colorspace = setparams.colorspaceEnum.smpte2085;
                    break;
                case ColorSpaces.ChromaDerivedNonConstant:
                    setparamsFilter.colorspace = setparams.colorspaceEnum.chroma_derived_nc;
                    break;
                case ColorSpaces.ChromaDerivedConstant:
                    setparamsFilter.colorspace = setparams.colorspaceEnum.chroma_derived_c;
                    break;
                case ColorSpaces.IctCp:
                    setparamsFilter.colorspace = setparams.colorspaceEnum.ictcp;
                    break;
            }

            switch (sourceVideo.ColorTransfer)
            {
                case ColorTransfers.Bt709:
                    setparamsFilter.color_trc = setparams.color_trcEnum.bt709;
                    break;
                case ColorTransfers.Smpte170m:
                    setparamsFilter.color_trc = setparams.color_trcEnum.smpte170m;
                    break;
                case ColorTransfers.Smpte240m:
                    setparamsFilter.color_trc = setparams.color_trcEnum.smpte240m;
                    break;
                case ColorTransfers.Linear:
                    setparamsFilter.color_trc = setparams.color_trcEnum.linear;
                    break;
                case ColorTransfers.IEC61966_2_4:
                    setparamsFilter.color_trc = setparams.color_trcEnum.iec61966_2_4;
                    break;
                case ColorTransfers.Bt1361Ecg:
                    setparamsFilter.color_trc = setparams.color_trcEnum.bt1361e;
                    break;
                case ColorTransfers.IEC61966_2_1:
                    setparamsFilter.color_trc = setparams.color_trcEnum.iec61966_2_1;
                    break;
                case ColorTransfers.Bt2020_10:
                    setparamsFilter.color_trc = setparams.color_trcEnum.bt2020_10;
                    break;
                case ColorTransfers.Bt2020_12:
                    setparamsFilter.color_trc = setparams.color_trcEnum.bt2020_12;
                    break;
                case ColorTransfers.SmpteSt2084:
                    setparamsFilter.color_trc = setparams.color_trcEnum.smpte2084;
                    break;
                case ColorTransfers.SmpteSt428:
                    setparamsFilter.color_trc = setparams.color_trcEnum.smpte428;
                    break;
                case ColorTransfers.AribStdB67:
                    setparamsFilter.color_trc = setparams.color_trcEnum.arib_std_b67;
                    break;
            }

            return setparamsFilter;
        }
    }
}
