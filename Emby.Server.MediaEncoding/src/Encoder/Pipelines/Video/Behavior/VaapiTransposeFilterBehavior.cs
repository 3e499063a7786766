/*
 * Works out the frame state after transpose_vaapi. The output is a copy of the input state with
 * width and height swapped for quarter turns. No processing step is recorded.
 */
using System.Collections.ObjectModel;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Pipelines.FilterBuilder;
using Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video.Behavior;

/// <summary>
/// transpose_vaapi: the video is turned in VAAPI memory; a quarter turn swaps width and height.
/// </summary>
public sealed class VaapiTransposeFilterBehavior : VideoFilterBehaviorBase
{
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        FilterBase videoFilter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates,
        VideoPipelineInfo stepsList)
    {
        // The cast throws InvalidCastException if any other filter type is passed in.
        var transpose = (transpose_vaapi)videoFilter;
        var outputState = new VideoProcessingState(inputState);
        // The swap needs a known size and a dir other than reversal, hflip or vflip, because those
        // three keep the picture's shape. For example, dir clock turns 1920x1080 into 1080x1920.
        // An unset dir leaves the size as it is.
        if (inputState.VideoSize is { } size && transpose.dir is not null && transpose.dir != transpose_vaapi.dirEnum.reversal && transpose.dir != transpose_vaapi.dirEnum.hflip && transpose.dir != transpose_vaapi.dirEnum.vflip)
        {
            outputState.VideoSize = new Emby.Media.Model.Types.Resolution(size.Height, size.Width);
        }

        return outputState;
    }
}
