using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.FilterGraph;
using Emby.Ffmpeg.Model.Input;
using Emby.Ffmpeg.Model.Interfaces;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Behavior;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles.Filters;

/// <summary>
/// Builds a chain of subtitle filters on a subtitle source and tracks what each filter hands on,
/// as StateTrackingFilterBuilder does for video. The last filter may turn the subtitles into
/// video frames (graphicsub2video, textsub2video).
/// </summary>
public sealed class SubtitleFilterBuilder
{
    private readonly ValidationLog log;
    private readonly List<ProcessingStateBase> states = new List<ProcessingStateBase>();
    private readonly VideoPipelineInfo stepsList;

    /// <summary>
    /// A chain on a subtitle stream of an input file: the initial state is the stream's format.
    /// </summary>
    public SubtitleFilterBuilder(InputStreamSubtitle inputStream, FfmpegCommand command, ValidationLog log)
        : this(command, inputStream, CreateInitialState(inputStream), log)
    {
    }

    public SubtitleFilterBuilder(FfmpegCommand command, IStreamSource chainInput, SubtitleProcessingState initialState, ValidationLog log)
    {
        Command = command;
        ChainInput = chainInput;
        ChainOutput = chainInput;
        this.log = log;
        stepsList = log.AddSubtitlePipelineInfo();
        states.Add(initialState);
    }

    public FfmpegCommand Command { get; }

    public IStreamSource ChainInput { get; }

    public IStreamSource ChainOutput { get; private set; }

    public ProcessingStateBase CurrentState => states[^1];

    public ReadOnlyCollection<ProcessingStateBase> ProcessingStates => states.AsReadOnly();

    public FilterInstance<T> Append<T>(T filter)
        where T : FilterBase
    {
        var instance = Command.Filters.AddFilter(filter, ChainOutput);
        ChainOutput = instance.Outputs.OfType<IStreamSource>().FirstOrDefault();

        var behavior = filter is VideoFilterBase videoFilter
            ? (FilterBehaviorBase)FilterBehaviorFactory.GetVideoFilterBehavior(videoFilter)
            : SubtitleFilterBehaviorFactory.GetSubtitleFilterBehavior(filter);
        if (behavior is null)
        {
            log.AddWarning("No filter behavior available for filter {0}", filter.Key);
            states.Add(CurrentState);
        }
        else
        {
            states.Add(behavior.CalcProcessingOutputState(CurrentState, filter, log, ProcessingStates, stepsList));
        }

        return instance;
    }

    /// <summary>
    /// Feeds the end of the chain into another filter's input (e.g. the subtitle input of an overlay).
    /// </summary>
    public void ConnectToFilter(InputPin inputPin)
    {
        Command.Connect(ChainOutput, inputPin);
    }

    private static SubtitleProcessingState CreateInitialState(InputStreamSubtitle inputStream)
    {
        var format = inputStream.Stream.SubtitleCodec;
        return new SubtitleProcessingState
        {
            SubtitleFormat = format,
            SubtitleType = format.GetIsGraphic() ? SubtitleFormats.Bitmap : SubtitleFormats.Text,
            VideoSize = inputStream.Stream.FrameSize,
        };
    }
}
