/*
 * Marks where a bitmap subtitle chain turns into video: after this filter, the output is described
 * as RGBA video frames, not subtitles.
 */
using System.Collections.ObjectModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles.Behavior;

/// <summary>
/// graphicsub2video: bitmap subtitles are rendered into video frames (RGBA) of the subtitles' canvas.
/// </summary>
public sealed class GraphicSub2VideoFilterBehavior : SubtitleFilterBehaviorBase
{
    protected override ProcessingStateBase CalcProcessingOutputState(SubtitleProcessingState inputState, FilterBase filter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates, VideoPipelineInfo stepsList)
    {
        // The subtitle state is turned into a video state through that constructor, so filters
        // appended after this one work on a video state.
        return new VideoProcessingState(inputState) { PixelFormat = ColorFormats.rgba };
    }
}
