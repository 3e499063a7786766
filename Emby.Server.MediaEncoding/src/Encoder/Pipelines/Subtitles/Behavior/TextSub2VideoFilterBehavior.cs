/*
 * Marks where a text subtitle chain becomes video: after this filter, the state describes RGBA
 * video frames.
 */
using System.Collections.ObjectModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles.Behavior;

/// <summary>
/// textsub2video: text subtitles are rendered into video frames (RGBA) of the filter's size.
/// </summary>
public sealed class TextSub2VideoFilterBehavior : SubtitleFilterBehaviorBase
{
    protected override ProcessingStateBase CalcProcessingOutputState(SubtitleProcessingState inputState, FilterBase filter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates, VideoPipelineInfo stepsList)
    {
        // The new state is a video state built from the subtitle one, so filters appended after it
        // are handled as video.
        return new VideoProcessingState(inputState) { PixelFormat = ColorFormats.rgba };
    }
}
