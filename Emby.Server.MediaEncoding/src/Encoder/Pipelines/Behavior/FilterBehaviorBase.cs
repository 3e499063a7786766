using System.Collections.ObjectModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Behavior;

/// <summary>
/// Provides an abstract base class for a filter behavior.
/// </summary>
public abstract class FilterBehaviorBase
{
    /// <summary>
    /// Performs a selection of the output state given an input.
    /// </summary>
    /// <param name="inputState">The processing state input to the filter.</param>
    /// <param name="filter">The filter that will be applied.</param>
    /// <param name="log">The processing state validation log.</param>
    /// <param name="processingStates">A list of states that were previously.</param>
    /// <param name="stepsList">A list of steps.</param>
    /// <returns>The output processing state of the filter.</returns>
    public abstract ProcessingStateBase CalcProcessingOutputState(ProcessingStateBase inputState, FilterBase filter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates, VideoPipelineInfo stepsList);
}
