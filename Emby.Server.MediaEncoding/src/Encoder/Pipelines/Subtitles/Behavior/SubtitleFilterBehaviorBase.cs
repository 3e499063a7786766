using System.Collections.ObjectModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Behavior;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles.Behavior;

/// <summary>
/// Base of the behaviours of subtitle filters: works out what a filter hands on (subtitles, or
/// video frames for the filters that render subtitles).
/// </summary>
public abstract class SubtitleFilterBehaviorBase : FilterBehaviorBase
{
    public sealed override ProcessingStateBase CalcProcessingOutputState(ProcessingStateBase inputState, FilterBase filter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates, VideoPipelineInfo stepsList)
    {
        return CalcProcessingOutputState((SubtitleProcessingState)inputState, filter, log, processingStates, stepsList);
    }

    protected abstract ProcessingStateBase CalcProcessingOutputState(SubtitleProcessingState inputState, FilterBase filter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates, VideoPipelineInfo stepsList);
}
