using System.Collections.ObjectModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video.Behavior;

/// <summary>
/// Class NeutralFilterBehavior.
/// Has no influence on the processing stream
/// </summary>
public class NeutralFilterBehavior : VideoFilterBehaviorBase
{
    /// <summary>
    /// Calculates the output state of the codec based on the media source,
    /// processing device capabilities and the input video stream.
    /// </summary>
    /// <param name="inputState">The input state.</param>
    /// <param name="videoFilter">The video filter.</param>
    /// <param name="log">The log.</param>
    /// <returns>The output state.</returns>
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        FilterBase videoFilter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates,
        VideoPipelineInfo stepsList)
    {
        // A fresh copy is returned so callers can still change the output without affecting the
        // input.
        return new VideoProcessingState(inputState);
    }
}
