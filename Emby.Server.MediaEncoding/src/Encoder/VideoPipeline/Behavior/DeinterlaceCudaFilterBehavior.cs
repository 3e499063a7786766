/*
 * Computes the state after the CUDA deinterlace filter by copying the input state unchanged and
 * adding a CUDA deinterlace step to the pipeline step list.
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
    public class DeinterlaceCudaFilterBehavior : VideoFilterBehaviorBase
    {
        public override VideoProcessingState CalcProcessingOutputState(
            VideoProcessingState inputState,
            FilterBase videoFilter,
            ValidationLog log,
            ReadOnlyCollection<ProcessingStateBase> processingStates,
            VideoPipelineInfo stepsList)
        {
            // The cast throws if the filter is not a yadif_cuda instance, so this behavior fits
            // only that filter.
            var deinterlace = ((Emby.Ffmpeg.Lib.VideoFilters.yadif_cuda)videoFilter);
            // No property of the copy is changed, so context, format and size pass through as they
            // came in.
            var outputState = new VideoProcessingState(inputState);
            stepsList.Add(new VpStepInfoDeinterlace(
                HardwareContexts.CUDA,
                deinterlace
            ));
            return outputState;
        }
    }
}
