/*
 * Works out the state after an OCR filter: whatever came in, the chain continues as ASS text
 * subtitles.
 */
using System.Collections.ObjectModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles.Behavior;

/// <summary>
/// OCR (graphicsub2text): bitmap subtitles become text (ASS) subtitles.
/// </summary>
public sealed class GraphicSub2TextFilterBehavior : SubtitleFilterBehaviorBase
{
    protected override ProcessingStateBase CalcProcessingOutputState(SubtitleProcessingState inputState, FilterBase filter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates, VideoPipelineInfo stepsList)
    {
        // A non-bitmap input only adds a warning to the validation log, and the output is still
        // described as text.
        if (inputState.SubtitleType != SubtitleFormats.Bitmap)
        {
            log.AddWarning("{0}: input subtitles are not graphical", filter.Key);
        }

        // The other properties come from the copied input state, and only the format and type are
        // overwritten.
        return new SubtitleProcessingState(inputState) { SubtitleFormat = SubtitleMediaTypes.ass, SubtitleType = SubtitleFormats.Text };
    }
}
