/*
 * Maps a subtitle filter to the behavior that computes its output state by matching the filter's
 * runtime type, creating a new instance on each call or returning null when no arm matches.
 */
using Emby.Ffmpeg.Lib.SubtitleFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Subtitles.Behavior;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Behavior;

/// <summary>
/// Factory for the subtitle filter behavior.
/// </summary>
public static class SubtitleFilterBehaviorFactory
{
    public static SubtitleFilterBehaviorBase? GetSubtitleFilterBehavior(FilterBase subtitleFilter)
    {
        // textmod, showspeaker, censor, subfeed and stripstyles share the neutral behavior, and a
        // null filter falls to the discard arm.
        return subtitleFilter switch
        {
            graphicsub2text => new GraphicSub2TextFilterBehavior(),
            graphicsub2video => new GraphicSub2VideoFilterBehavior(),
            textsub2video => new TextSub2VideoFilterBehavior(),
            subscale => new SubscaleFilterBehavior(),
            textmod or showspeaker or censor or subfeed or stripstyles => new NeutralSubFilterBehavior(),
            _ => null,
        };
    }
}
