/*
 * Tracks the size of bitmap subtitles through a subscale filter, taking the new size from the
 * filter's own width and height strings.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Emby.Ffmpeg.Lib.SubtitleFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles.Behavior;

/// <summary>
/// subscale: bitmap subtitles are scaled to the filter's width and height, when both are numbers.
/// </summary>
public sealed class SubscaleFilterBehavior : SubtitleFilterBehaviorBase
{
    protected override ProcessingStateBase CalcProcessingOutputState(SubtitleProcessingState inputState, FilterBase filter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates, VideoPipelineInfo stepsList)
    {
        // The cast throws if this behavior is given any filter other than subscale.
        var scale = (subscale)filter;
        var state = new SubtitleProcessingState(inputState);
        // Both values must be plain integers. Width "1280" and height "720" give 1280x720, while
        // an expression such as "iw" leaves the input size as it was. Height is not parsed once
        // width fails.
        if (int.TryParse(scale.width, NumberStyles.Integer, CultureInfo.InvariantCulture, out var w)
            && int.TryParse(scale.height, NumberStyles.Integer, CultureInfo.InvariantCulture, out var h))
        {
            state.VideoSize = new Resolution(w, h);
        }

        return state;
    }
}
