/*
 * Records a caption split step for a splitcc filter. It keeps the hardware context the frames
 * arrive in and leaves the video state itself untouched.
 */
using System.Collections.ObjectModel;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video.Behavior
{
    public sealed class SplitCcFilterBehavior : VideoFilterBehaviorBase
    {
        public override VideoProcessingState CalcProcessingOutputState(
            VideoProcessingState inputState,
            FilterBase videoFilter,
            ValidationLog log,
            ReadOnlyCollection<ProcessingStateBase> processingStates,
            VideoPipelineInfo stepsList)
        {
            var filter = (splitcc)videoFilter;
            var ret = new VideoProcessingState(inputState);
            // The step takes whatever context the frames are in, so this filter is accepted in
            // both software and hardware pipelines. Its last argument is an empty string.
            stepsList.Add(new VpStepInfoSplitCaptions(inputState.HardwareContext, filter, string.Empty));
            return ret;
        }
    }
}
