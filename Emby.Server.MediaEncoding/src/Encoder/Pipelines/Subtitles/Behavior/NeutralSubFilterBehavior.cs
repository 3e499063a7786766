using System.Collections.ObjectModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles.Behavior;

/// <summary>
/// Filters that change subtitle text or timing only (textmod, showspeaker, censor, subfeed,
/// stripstyles): the subtitles stay as they are.
/// </summary>
public sealed class NeutralSubFilterBehavior : SubtitleFilterBehaviorBase
{
    protected override ProcessingStateBase CalcProcessingOutputState(SubtitleProcessingState inputState, FilterBase filter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates, VideoPipelineInfo stepsList)
    {
        return new SubtitleProcessingState(inputState);
    }
}
