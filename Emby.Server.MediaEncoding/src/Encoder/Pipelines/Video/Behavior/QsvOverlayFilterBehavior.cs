/*
 * Describes an overlay_qsv step: the frames keep their context and format, and the overlay is
 * listed in the pipeline report.
 */
using System.Collections.ObjectModel;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Pipelines.FilterBuilder;
using Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video.Behavior;

/// <summary>
/// overlay_qsv: subtitles are overlaid on the video in QuickSync memory; the frames stay there.
/// </summary>
public sealed class QsvOverlayFilterBehavior : VideoFilterBehaviorBase
{
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        FilterBase videoFilter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates,
        VideoPipelineInfo stepsList)
    {
        // A copy rather than the input object is returned, so each step in the chain keeps a state
        // object of its own.
        var outputState = new VideoProcessingState(inputState);
        // The report entry takes the hardware context of the incoming frames, so it shows where
        // they were when the subtitles were overlaid.
        stepsList.Add(new VpStepInfoSubtitleOverlay(inputState.HardwareContext, videoFilter, null));
        return outputState;
    }
}
