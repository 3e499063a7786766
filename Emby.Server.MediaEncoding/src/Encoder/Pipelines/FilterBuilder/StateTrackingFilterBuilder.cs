using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.FilterGraph;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Input;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Ffmpeg.Model.Output;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Helpers;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Decoders;
using Emby.Server.MediaEncoding.Codecs.VideoCodecs.Encoders;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Behavior;
using Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.FilterBuilder;

/// <summary>
/// The state tracking filter graph for video.
/// </summary>
public sealed class StateTrackingFilterBuilder : FilterBuilderBase, IStateTrackingFilterBuilder
{
    /// <summary>
    /// Checked only when a filter has no registered behavior, and on failures while recording
    /// pipeline steps; neither stops the graph from being built.
    /// </summary>
    private readonly ValidationLog log;
    /// <summary>
    /// Holds one state per step, in order. The first is the input state and the last always equals
    /// currentState.
    /// </summary>
    private readonly List<VideoProcessingState> states;
    private VideoProcessingState currentState;
    /// <summary>
    /// The filter most recently appended. SetState reads its name to label the state that filter
    /// produced.
    /// </summary>
    private FilterInstance? currentFilter;
    private readonly VideoPipelineInfo stepsList;
    private ClosedCaptionSource? closedCaptionSource;
    private readonly string sourceName;

    /// <summary>
    /// Initializes a new instance of the <see cref="StateTrackingFilterBuilder"/> class.
    /// </summary>
    /// <param name="videoDecoder">The video decoder used to create the first state.</param>
    /// <param name="inputStreamVideo">The video input to use for the graph.</param>
    /// <param name="command">The command to build the graph for.</param>
    /// <param name="log">The validation log to record messages for the graph.</param>
    public StateTrackingFilterBuilder(VideoDecoderBase videoDecoder, InputStreamVideo inputStreamVideo, FfmpegCommand command, ValidationLog log)
        : base(command, inputStreamVideo)
    {
        this.log = log;
        states = new List<VideoProcessingState>();

        // The first state is the decoder's output. No filter has been appended yet, so its
        // Previous label is not filled from a filter name.
        var outputState = videoDecoder.CalcProcessingOutputState(inputStreamVideo, log, null);
        SetState(outputState);

        sourceName = string.Format(CultureInfo.InvariantCulture, "[{0}]: {1}", inputStreamVideo.GetStreamSpecifier(), inputStreamVideo.Stream.VideoCodec.GetDescription());
        stepsList = log.VideoPipelineInfo;
        // If recording the decode step fails, only a warning is logged and construction continues.
        try
        {
            stepsList.Add(new VpStepInfoDecode(command.Input0.Video0.Decoder, videoDecoder));
        }
        catch (Exception ex)
        {
            this.log.AddWarning(ex.ToString());
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="StateTrackingFilterBuilder"/> class.
    /// </summary>
    /// <param name="command">The command to build the graph for.</param>
    /// <param name="chainInput">The video input to use for the graph.</param>
    /// <param name="initialState">The initial video state to use for the graph.</param>
    /// <param name="log">The validation log to record messages for the graph.</param>
    public StateTrackingFilterBuilder(FfmpegCommand command, IVideoStreamSource chainInput, VideoProcessingState initialState, ValidationLog log)
        : base(command, chainInput)
    {
        this.log = log;
        states = new List<VideoProcessingState>();

        // This source has no decoder, so the log title shows only the stream specifier.
        sourceName = string.Format(CultureInfo.InvariantCulture, "[{0}]", chainInput.GetStreamSpecifier());
        stepsList = log.VideoPipelineInfo;
        SetState(initialState);
    }

    ProcessingStateBase IStateTrackingFilterBuilder.CurrentState => CurrentState;

    ReadOnlyCollection<ProcessingStateBase> IStateTrackingFilterBuilder.ProcessingStates => ProcessingBaseStates;

    /// <summary>
    /// Builds a new list on every access, so a behavior sees the states as they were when it was
    /// called.
    /// </summary>
    private ReadOnlyCollection<ProcessingStateBase> ProcessingBaseStates => ProcessingStates.OfType<ProcessingStateBase>().ToList().AsReadOnly();

    /// <summary>
    /// Gets the current video processing state.
    /// </summary>
    /// <value>The video processing state.</value>
    public VideoProcessingState CurrentState => currentState;

    /// <summary>
    /// Gets the processing states.
    /// </summary>
    public ReadOnlyCollection<VideoProcessingState> ProcessingStates => states.AsReadOnly();

    /// <summary>
    /// Gets the closed caption source if configured.
    /// </summary>
    public ClosedCaptionSource? ClosedCaptionSource => closedCaptionSource;

    /// <inheritdoc />
    public override void Append<T>(T filter)
    {
        FilterInstance<T> filterInstance = AppendFilter<T>(filter);
        // This must be set before SetState so the new state is labelled with this filter's name.
        currentFilter = filterInstance;

        var behavior = FilterBehaviorFactory.GetVideoFilterBehavior(filter);
        // A filter with no behavior still gets a copied, unchanged state, which keeps exactly one
        // state per appended filter.
        if (behavior == null)
        {
            log.AddWarning("No filter behavior available for filter {0}", filter.Key);
            SetState(new VideoProcessingState(currentState));
        }
        else
        {
            var outputState = behavior.CalcProcessingOutputState(currentState, filter, log, ProcessingBaseStates, stepsList);
            SetState(outputState);
        }
    }

    /// <summary>
    /// Appends a closed caption splitter filter to the graph.
    /// </summary>
    /// <param name="isForBurnIn">True if the closed caption splitter is being used to burn in closed caption information.
    /// False otherwise.</param>
    /// <param name="disableRealtimeMode">True to disable realtime video mode, false to enable it.</param>
    /// <param name="useClassicDisplayStyle">True to use classic closed caption display style, false to use
    /// line 21 caption style.</param>
    /// <exception cref="System.InvalidOperationException">Thrown if a closed caption splitter filter has already been added.</exception>
    public void AppendClosedCaptionSplitter(bool isForBurnIn, bool disableRealtimeMode, bool useClassicDisplayStyle)
    {
        // Only one splitter is allowed per builder, because ClosedCaptionSource is bound to a
        // single filter instance.
        if (closedCaptionSource is not null)
        {
            throw new InvalidOperationException("A closed caption splitter has already been added.");
        }

        // Both variants use a 200 ms latency; burn-in also scatters the realtime output.
        var splitcc = isForBurnIn
            ? new splitcc { real_time_latency_msec = 200, scatter_realtime_output = true }
            : new splitcc { real_time_latency_msec = 200 };
        // This is set after the initializer, so it applies to both variants.
        splitcc.real_time = !disableRealtimeMode;
        splitcc.use_cc_styles = useClassicDisplayStyle;

        var filterInstance = AppendFilter(splitcc);
        currentFilter = filterInstance;

        closedCaptionSource = new ClosedCaptionSource(filterInstance);

        var behavior = FilterBehaviorFactory.GetVideoFilterBehavior(filterInstance.Filter);
        if (behavior == null)
        {
            log.AddWarning("No filter behavior available for filter {0}", filterInstance.Filter.Key);
            SetState(new VideoProcessingState(currentState));
        }
        else
        {
            var outputState = behavior.CalcProcessingOutputState(currentState, filterInstance.Filter, log, ProcessingBaseStates, stepsList);
            SetState(outputState);
        }
    }

    /// <summary>
    /// Ensures that the video is a software frame.
    /// </summary>
    public void EnsureSoftwareContext()
    {
        // Frames are downloaded only when they are currently in hardware; otherwise this call adds
        // nothing.
        if (CurrentState.HardwareContext != HardwareContexts.None)
        {
            var filter = new hwdownload();
            currentFilter = AppendFilter(filter);
            var state = new VideoProcessingState(currentState);
            state.HardwareContext = HardwareContexts.None;
            // After the download, the frames carry the software format that was recorded while
            // they were in hardware.
            state.PixelFormat = CurrentState.SwPixelFormat;
            SetState(state);
            // The format filter pins the downloaded format, so bit depth and chroma are kept.
            Append(new format() { pix_fmts = state.PixelFormat.ToString() });
        }
    }

    /// <summary>
    /// Ensures that the video is using a specific hardware context.
    /// </summary>
    /// <param name="hardwareContext">The hardware context.</param>
    /// <param name="extraHwFrames">The extra hw frames value. Should normally be zero for regular transcode or null for tonemapping.</param>
    /// <param name="uploadFilter">If specified, the filter that will be used for any upload to hardware operation.</param>
    public void EnsureHardwareContext(HardwareContexts hardwareContext, int? extraHwFrames, VideoFilterBase? uploadFilter = null)
    {
        // Returning early keeps repeated calls from adding duplicate upload or map filters.
        if (CurrentState.HardwareContext == hardwareContext)
        {
            return;
        }

        // Mapping through a derived device replaces the download-then-upload round trip.
        if (HardwareColorHelper.CanDeriveHardwareContext(currentState.HardwareContext, hardwareContext))
        {
            DeriveHardwareContext(hardwareContext);
            return;
        }

        // Any other hardware source has to go through software memory before it can be uploaded.
        if (CurrentState.HardwareContext != HardwareContexts.None)
        {
            EnsureSoftwareContext();
        }

        if (uploadFilter is null)
        {
            uploadFilter = new hwupload { extra_hw_frames = extraHwFrames };
        }

        if (hardwareContext == HardwareContexts.OPENCL && CurrentState.PixelFormat == ColorFormats.p010)
        {
            // OpenCL does not support p010le as an input to the hwupload filter
            var subFormat = new format() { pix_fmts = ColorFormats.nv12.ToString() };
            Append(subFormat);
        }

        currentFilter = AppendFilter(uploadFilter);
        var state = new VideoProcessingState(currentState);
        state.HardwareContext = hardwareContext;
        // CurrentState is still the pre-upload state at this point. The software format must
        // therefore be derived before SetState replaces it.
        state.SwPixelFormat = HardwareColorHelper.GetSwPixelFormatInHwContext(hardwareContext, CurrentState.PixelFormat, log);
        state.PixelFormat = HardwareColorHelper.GetHwPixelFormatFromHwContext(hardwareContext);
        SetState(state);
    }

    /// <summary>
    /// Writes out the video processing states to the validation log.
    /// </summary>
    public void LogProcessingStates()
    {
        log.StartSection("Video Processing Steps for " + sourceName);
        // The column widths match the row format below, which puts " >> " where the header has
        // four spaces.
        log.AddLine(string.Format(CultureInfo.InvariantCulture, "{0,-20}    {1,-12} {2,-12} {3,-12} {4,11}   {5}", "Step", "HW-Context", "Format", "SW-Format", "Size", "Next"));
        foreach (var processingState in ProcessingStates)
        {
            // Previous names the filter that produced this state, and Next names the filter that
            // consumes it.
            log.AddLine(string.Format(
                CultureInfo.InvariantCulture,
                "{0,-20} >> {1,-12} {2,-12} {3,-12} {4,11} >> {5}",
                processingState.Previous,
                GetContextString(processingState.HardwareContext),
                processingState.PixelFormat,
                processingState.SwPixelFormat,
                processingState.VideoSize,
                processingState.Next));
        }
    }

    private static string GetContextString(HardwareContexts context)
    {
        return (context == HardwareContexts.None) ? "-" : context.ToString();
    }

    private void DeriveHardwareContext(HardwareContexts hardwareContext)
    {
        var map = new hwmap()
        {
            derive_device = hardwareContext.ToString().ToLowerInvariant(),
            mode = hwmap.modeEnum.direct
        };
        currentFilter = AppendFilter(map);
        var state = new VideoProcessingState(currentState);
        state.HardwareContext = hardwareContext;
        // The mapped frames keep the software format they had before mapping.
        state.SwPixelFormat = CurrentState.SwPixelFormat;
        state.PixelFormat = HardwareColorHelper.GetHwPixelFormatFromHwContext(hardwareContext);
        SetState(state);
    }

    private void SetState(VideoProcessingState newState)
    {
        // A label set by a filter behavior is kept. Only an empty label is filled from the current
        // filter.
        if (string.IsNullOrEmpty(newState.Previous) && currentFilter is not null)
        {
            newState.Previous = string.Format(CultureInfo.InvariantCulture, "{0}", currentFilter.FilterName);
        }

        // This is null only on the first call from a constructor.
        if (currentState is not null)
        {
            // The previous state is back-linked, so each state records the step that follows it.
            currentState.Next = newState.Previous;
        }

        currentState = newState;
        states.Add(newState);
    }

    /// <summary>
    /// Connects the final output feed to an output. The processing graph cannot be further modified after this function is called.
    /// </summary>
    /// <param name="outputStreamVideo">The output to connect the graph to.</param>
    /// <param name="videoEncoderCodec">The video encoder codec used in the output.</param>
    public void ConnectOutput(OutputStreamVideo outputStreamVideo, VideoEncoderBase videoEncoderCodec)
    {
        // Disconnecting first means that calling this again cannot leave the output fed by two
        // chains.
        Command.Disconnect(outputStreamVideo);
        Command.Connect(ChainOutput, outputStreamVideo);

        try
        {
            // A failure here only logs a warning, because the output is already connected.
            stepsList.Add(new VpStepInfoEncode(outputStreamVideo.Encoder, videoEncoderCodec));
        }
        catch (Exception ex)
        {
            log.AddWarning(ex.ToString());
        }
    }
}
