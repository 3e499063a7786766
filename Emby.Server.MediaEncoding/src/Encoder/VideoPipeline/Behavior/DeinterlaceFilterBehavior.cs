/*
 * Takes a yadif filter, records a deinterlace entry in the step list, and returns a new processing
 * state built from the input state, so the tracked state and the shown steps stay in step.
 */
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo;
using MediaBrowser.Model.Session.Transcoding;
using System.Collections.ObjectModel;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video.Behavior
{
    /// <summary>
    /// Records a software deinterlace step with the state unchanged.
    /// </summary>
    public class DeinterlaceFilterBehavior : VideoFilterBehaviorBase
    {
        /// <summary>
        /// The log and processingStates arguments are not read; adding the step to stepsList is a
        /// side effect of computing the output state.
        /// </summary>
        public override VideoProcessingState CalcProcessingOutputState(
            VideoProcessingState inputState,
            FilterBase videoFilter,
            ValidationLog log,
            ReadOnlyCollection<ProcessingStateBase> processingStates,
            VideoPipelineInfo stepsList)
        {
            // The cast requires the filter to be yadif; any other type throws
            // InvalidCastException.
            var deinterlace = ((Emby.Ffmpeg.Lib.VideoFilters.yadif)videoFilter);
            var outputState = new VideoProcessingState(inputState);
            // HardwareContexts.None makes this step show as "Software", with IsHardwareContext
            // false.
            stepsList.Add(new VpStepInfoDeinterlace(
                HardwareContexts.None,
                deinterlace
            ));
            return outputState;
        }
    }
}
