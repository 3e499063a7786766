/*
 * Records a subtitle overlay step for an overlay filter, tagged with no hardware context and a
 * null third argument. It returns an output state built from the input state with no property
 * changed.
 */
using System.Collections.ObjectModel;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video.Behavior;

public class OverlayFilterBehavior : VideoFilterBehaviorBase
{
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        FilterBase videoFilter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates,
        VideoPipelineInfo stepsList)
    {
        var overlay = (overlay)videoFilter;
        var outputState = new VideoProcessingState(inputState);

        // The step is tagged as software whatever hardware context the input state has.
        stepsList.Add(new VpStepInfoSubtitleOverlay(HardwareContexts.None, overlay, null));

        return outputState;
    }
}
