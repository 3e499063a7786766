/*
 * Base for video filter behaviours. The general, state-typed entry point is sealed. It casts the
 * input to VideoProcessingState and forwards every argument to the video-typed abstract overload
 * that each subclass implements.
 */
using System.Collections.ObjectModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Behavior;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video.Behavior
{
    /// <summary>
    /// Base of the behaviours of video filters: works out the video frames a filter hands on.
    /// </summary>
    public abstract class VideoFilterBehaviorBase : FilterBehaviorBase
    {
        public sealed override ProcessingStateBase CalcProcessingOutputState(ProcessingStateBase inputState, FilterBase filter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates, VideoPipelineInfo stepsList)
        {
            // The cast throws InvalidCastException when a non-video state is passed, so only video
            // states can reach these behaviours.
            return CalcProcessingOutputState((VideoProcessingState)inputState, filter, log, processingStates, stepsList);
        }

        /// <summary>
        /// Implementations return the state the filter hands on and may record steps in stepsList.
        /// The overlay and transpose behaviours build a new state from the input rather than
        /// changing it.
        /// </summary>
        public abstract VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState, FilterBase videoFilter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates, VideoPipelineInfo stepsList);
    }
}
