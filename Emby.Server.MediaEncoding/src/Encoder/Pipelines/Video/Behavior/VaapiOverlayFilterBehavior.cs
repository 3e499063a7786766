/*
 * Works out the frame state after overlay_vaapi. The output is a copy of the input state, and one
 * subtitle overlay step is recorded in the step list under the input's hardware context.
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
/// overlay_vaapi: subtitles are overlaid on the video in VAAPI memory; the frames stay there.
/// </summary>
public sealed class VaapiOverlayFilterBehavior : VideoFilterBehaviorBase
{
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        FilterBase videoFilter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates,
        VideoPipelineInfo stepsList)
    {
        // The copy is not changed afterwards, so size, pixel format and context pass through as
        // they came in.
        var outputState = new VideoProcessingState(inputState);
        // The step takes whatever context the input carries, and null is passed as its last
        // argument.
        stepsList.Add(new VpStepInfoSubtitleOverlay(inputState.HardwareContext, videoFilter, null));
        return outputState;
    }
}
