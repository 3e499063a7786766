/*
 * Records a VAAPI deinterlace step for a deinterlace_vaapi filter. It returns an output state
 * built from the input state with no property changed, so this filter affects only the step list
 * and not the tracked size, context or format.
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

public class DeinterlaceVaapiFilterBehavior : VideoFilterBehaviorBase
{
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        FilterBase videoFilter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates,
        VideoPipelineInfo stepsList)
    {
        var vaapiDeinterlace = (deinterlace_vaapi)videoFilter;
        var outputState = new VideoProcessingState(inputState);


        // No hardware-context check is made before the step is recorded.
        stepsList.Add(new VpStepInfoDeinterlace(HardwareContexts.VAAPI, vaapiDeinterlace));

        return outputState;
    }
}
