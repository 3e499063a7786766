using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Ffmpeg.Model.Details;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.FilterGraph;
using Emby.Ffmpeg.Model.Features;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.FilterGraph.Options;
using Emby.Ffmpeg.Model.Input;
using Emby.Media.Model.Enums;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.PipelineInfo;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.Behavior;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Input.Video;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Ffmpeg.Model.Output;
using Emby.Ffmpeg.Model.Output.Video;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Ffmpeg.Common;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.HWaccel;

namespace Emby.Server.MediaEncoding.Encoder.VideoPipeline.Filters
{
    /// <summary>
    /// The filter builder responsible for mapping the filter chain and tracking the state at each
    /// state change.
    /// </summary>
    public class StateTrackingFilterBuilder : FilterBuilderBase, IStateTrackingFilterBuilder
    {
        /// <summary>
        /// The <see cref="ValidationLog"/> to write messages to.
        /// </summary>
        private readonly ValidationLog log;

        /// <summary>
        /// The <see cref="VideoProcessingState"/> list of states.
        /// </summary>
        private readonly List<VideoProcessingState> states;

        /// <summary>
        /// The current <see cref="VideoProcessingState"/> of the container.
        /// </summary>
        private VideoProcessingState currentState;

        /// <summary>
        /// The last filter appended to the container.
        /// </summary>
        private FilterInstance? currentFilter;
        /// <summary>
        /// Set only by the first constructor, so it is null when the builder is created from an
        /// initial state.
        /// </summary>
        private VideoPipelineInfo stepsList;

        /// <summary>
        /// Initializes a new instance of the <see cref="StateTrackingFilterBuilder"/> class.
        /// </summary>
        /// <param name="videoDecoder">
        /// The <see cref="VideoDecoderBase"/> that produces the initial state.
        /// </param>
        /// <param name="inputStreamVideo">
        /// The <see cref="InputStreamVideo"/> to generate the filter chain from.
        /// </param>
        /// <param name="command">
        /// The <see cref="FfmpegCommand"/> to generate the filter chain from.
        /// </param>
        /// <param name="log">
        /// The <see cref="ValidationLog"/> to write messages to.
        /// </param>
        public StateTrackingFilterBuilder(VideoDecoderBase videoDecoder, InputStreamVideo inputStreamVideo, FfmpegCommand command, ValidationLog log) : base(command, inputStreamVideo)
        {
            this.log = log;
            states = new();

            // The decoder's output state seeds the state list before any filter is appended.
            var state = videoDecoder.CalcProcessingOutputState(inputStreamVideo, log);
            SetState(state);
            this.stepsList = log.VideoPipelineInfo;
            // Step info is for display only; a failure here is logged and does not stop the build.
            try
            {
                stepsList.Add(new VpStepInfoDecode((Ffmpeg.Model.Features.Decoders.VideoDecoderBase)command.Input0.Video0.Decoder, videoDecoder));
            }
            catch (Exception ex)
            {
                this.log.AddWarning(ex.ToString());
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StateTrackingFilterBuilder"/> class.
        /// </summary>
        /// <param name="command">
        /// The <see cref="FfmpegCommand"/> to generate the filter chain from.
        /// </param>
        /// <param name="chainInput">
        /// The <see cref="IVideoStreamSource"/> that precedes the filter chain.
        /// </param>
        /// <param name="initialState">
        /// The <see cref="VideoProcessingState"/> of the initial container source.
        /// </param>
        /// <param name="log">
        /// The <see cref="ValidationLog"/> to write messages to.
        /// </param>
        public StateTrackingFilterBuilder(FfmpegCommand command, IVideoStreamSource chainInput, VideoProcessingState initialState, ValidationLog log) : base(command, chainInput)
        {
            this.log = log;
            states = new();
            this.stepsList = log.VideoPipelineInfo;
            SetState(initialState);
        }

        /// <summary>
        /// Gets the currentState of the container.
        /// </summary>
        public VideoProcessingState CurrentState => currentState;

        /// <summary>
        /// Gets the Processing states of the container.
        /// </summary>
        public ReadOnlyCollection<VideoProcessingState> ProcessingStates => states.AsReadOnly();

        /// <summary>
        /// Appends the specified filter to the filter chain container.
        /// </summary>
        /// <typeparam name="T">
        /// The type of <see cref="VideoFilterBase"/> to append.
        /// </typeparam>
        /// <param name="filter">
        /// The <see cref="VideoFilterBase"/> to append.
        /// </param>
        public override void Append<T>(T filter)
        {
            // The filter is appended first so that SetState can name it as the Previous of the new
            // state.
            var appendedFilter = base.AppendFilter<T>(filter);
            currentFilter = appendedFilter;

            var behavior = FilterBehaviorFactory.GetVideoFilterBehavior(filter);
            if (behavior == null)
            {
                log.AddWarning("No filter behavior available for filter {0}", filter.Key);
                // Without a behavior, the state is copied unchanged so that the state list still
                // gets one entry per filter.
                SetState(new(currentState));
                return;
            }

            // The behavior computes the output state and may add a step to stepsList, which can be
            // null with the second constructor.
            var state = behavior.CalcProcessingOutputState(currentState, filter, log, ProcessingStates, stepsList);
            SetState(state);
        }

        /// <summary>
        /// Ensures the processing chain will have a software context on the output.
        /// </summary>
        public void EnsureSoftwareContext()
        {
            if (CurrentState.HardwareContext != HardwareContexts.None)
            {
                // After hwdownload, frames are in system memory in the software format they had on
                // the GPU.
                var downloadFilter = new hwdownload();
                
                currentFilter = base.AppendFilter(downloadFilter);

                var targetState = new VideoProcessingState(currentState)
                {
                    HardwareContext = HardwareContexts.None,
                    PixelFormat = CurrentState.SwPixelFormat,
                };

                // The state is set before the format filters so that those Appends see a software
                // context.
                SetState(targetState);
                // The format pins the downloaded format, so bit depth and chroma are kept.
                Append(new format() { pix_fmts = targetState.PixelFormat.ToString() });
            }
        }

        /// <summary>
        /// Ensures the processing chain will have a hardware context on the output.
        /// </summary>
        /// <param name="hardwareContext">
        /// The <see cref="HardwareContexts"/> that we are targeting on the output.
        /// </param>
        /// <param name="uploadFilter">
        /// The filter used to transfer frames to the GPU.
        /// </param>
        public void EnsureHardwareContext(HardwareContexts hardwareContext, int? extraHwFrames, VideoFilterBase? uploadFilter = null)
        {
            // No transfer is needed when the chain is already in the target context.
            if (CurrentState.HardwareContext == hardwareContext)
            {
                return;
            }

            // Check if we can do this via direct mapping
            if (HardwareColorHelper.CanDeriveHardwareContext(currentState.HardwareContext, hardwareContext))
            {
                DeriveHardwareContext(hardwareContext);
                return;
            }

            // A context that cannot be derived has to go through software: first download, then
            // upload.
            if (CurrentState.HardwareContext != HardwareContexts.None)
            {
                // end the chain with software context in order to upload
                EnsureSoftwareContext();
            }

            uploadFilter ??= new hwupload() { extra_hw_frames = extraHwFrames };
            // For cuda uploads, yuv422p10le is converted to p010le first;
            // GetSwPixelFormatInHwContext has no mapping for yuv422p10le.
            if (hardwareContext == HardwareContexts.cuda
                && CurrentState.PixelFormat == ColorFormats.yuv422p10le)
            {
                format swFormat = new format() { pix_fmts = ColorFormats.p010le.ToString() };
                Append(swFormat);
            }
            currentFilter = AppendFilter(uploadFilter);
            // The software format is taken from the pre-upload format. The visible format becomes
            // the opaque format of the context, for example cuda for cuda.
            var targetState = new VideoProcessingState(currentState)
            {
                HardwareContext = hardwareContext,
                SwPixelFormat = HardwareColorHelper.GetSwPixelFormatInHwContext(hardwareContext, CurrentState.PixelFormat, log),
                PixelFormat = HardwareColorHelper.GetHwPixelFormatFromHwContext(hardwareContext),
            };
            SetState(targetState);
        }

        /// <summary>
        /// Logs the filter builders endpoint states.
        /// </summary>
        public void LogProcessingStates()
        {
            log.StartSection("Projected Processing Formats");
            // The column widths here match the row format below, so the projected states line up
            // as a table.
            log.AddInfo(string.Format("{0,-20}    {1,-12} {2,-12} {3,-12} {4,11}   {5}", "Previous", "HW-Context", "Format", "SW-Format", "Size", "Next"));

            foreach (var stateItem in ProcessingStates)
            {
                log.AddInfo($"{stateItem.Previous,-20} >> {GetContextString(stateItem.HardwareContext),-12} {stateItem.PixelFormat,-12} {stateItem.SwPixelFormat,-12} {stateItem.VideoSize,11} >> {stateItem.Next}");
            }
        }

        /// <summary>
        /// Gets a display string of the specified <see cref="HardwareContexts"/>.
        /// </summary>
        /// <param name="context">
        /// The <see cref="HardwareContexts"/> to get the display string for.
        /// </param>
        /// <returns>
        /// The display name of the specified <see cref="HardwareContexts"/>.
        /// </returns>
        private static string GetContextString(HardwareContexts context)
        {
            return context == HardwareContexts.None
                ? "-"
                : $"{context}";
        }

        /// <summary>
        /// Derives one hardware context from another.
        /// </summary>
        /// <param name="hardwareContext">
        /// The <see cref="HardwareContexts"/> to replace the current context with.
        /// </param>
        private void DeriveHardwareContext(HardwareContexts hardwareContext)
        {
            // The context name is lower-cased for hwmap's derive_device, for example "qsv".
            var hwMapFilter = new hwmap() { derive_device = $"{hardwareContext}".ToLowerInvariant(), mode = hwmap.modeEnum.Derive_device };
            currentFilter = AppendFilter(hwMapFilter);

            var targetState = new VideoProcessingState(currentState)
            {
                HardwareContext = hardwareContext,
                SwPixelFormat = CurrentState.SwPixelFormat,
                PixelFormat = HardwareColorHelper.GetHwPixelFormatFromHwContext(hardwareContext)
            };
            SetState(targetState);
        }

        /// <summary>
        /// Sets the currentState of the filter builder.
        /// </summary>
        /// <param name="newState">
        /// The <see cref="VideoProcessingState"/> to set as the currentState.
        /// </param>
        private void SetState(VideoProcessingState newState)
        {
            // A state that has no Previous is named after the last appended filter; the initial
            // state has no filter and keeps its own value.
            if (string.IsNullOrEmpty(newState.Previous) && currentFilter != null)
            {
                newState.Previous = $"{currentFilter.FilterName}";
            }

            // This links the states in order, so each state's Next is the filter that produced the
            // following state.
            if (currentState != null)
            {
                currentState.Next = newState.Previous;
            }

            currentState = newState;
            states.Add(newState);
        }

        public void ConnectOutput(OutputStreamVideo outputStreamVideo, VideoEncoderBase videoEncoderCodec)
        {
            // Any existing connection is removed first, so the output takes frames only from the
            // end of this chain.
            Command.Disconnect(outputStreamVideo);
            Command.Connect(ChainOutput, outputStreamVideo);
            try
            {
                // The encode step is recorded after the connection is made; a failure here is
                // logged only.
                stepsList.Add(new VpStepInfoEncode(
                    outputStreamVideo.Encoder,
                    videoEncoderCodec));
            }
            catch (Exception ex)
            {
                log.AddWarning(ex.ToString());
            }
        }
    }
}
