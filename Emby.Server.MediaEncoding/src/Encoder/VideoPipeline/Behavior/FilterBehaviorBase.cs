using System.Collections.ObjectModel;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.VideoPipeline.Behavior;

/// <summary>
/// Each subclass maps one filter type to the state it leaves behind, and may append entries to the
/// steps list as a side effect.
/// </summary>
public abstract class FilterBehaviorBase
{
    /// <summary>
    ///     Calculates the output state of the codec based on the media source,
    ///     processing device capabilities and the input video stream.
    /// </summary>
    /// <param name="inputState">The input state.</param>
    /// <param name="videoFilter">The video filter.</param>
    /// <param name="log">The log.</param>
    /// <param name="processingStates">The processing states.</param>
    /// <returns>The output state.</returns>
    public abstract VideoProcessingState CalcProcessingOutputState(
        VideoProcessingState inputState,
        VideoFilterBase videoFilter,
        ValidationLog log,
        ReadOnlyCollection<VideoProcessingState> processingStates,
        VideoPipelineInfo stepsList);
}
