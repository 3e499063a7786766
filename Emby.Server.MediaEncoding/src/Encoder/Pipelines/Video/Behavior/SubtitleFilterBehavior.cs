/*
 * Returns a new state built from the input and appends one text-subtitle burn-in step, without
 * reading the hardware context, log or earlier processing states.
 */
using System.Collections.ObjectModel;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video.Behavior
{
    /// <summary>
    /// Text subtitle burn-in changes no frame property. It is always recorded as a software step,
    /// whatever the input context.
    /// </summary>
    public sealed class SubtitleFilterBehavior : VideoFilterBehaviorBase
    {
        public override VideoProcessingState CalcProcessingOutputState(
            VideoProcessingState inputState,
            FilterBase videoFilter,
            ValidationLog log,
            ReadOnlyCollection<ProcessingStateBase> processingStates,
            VideoPipelineInfo stepsList)
        {
            // A filter that is not a subtitles instance makes this cast throw
            // InvalidCastException.
            var filter = (subtitles)videoFilter;
            // The state is rebuilt from the input but not otherwise changed, so size, pixel format
            // and colour fields carry through to later filters.
            var ret = new VideoProcessingState(inputState);
            stepsList.Add(new VpStepInfoBurnInTextSubs(HardwareContexts.None, filter, null));
            return ret;
        }
    }
}
