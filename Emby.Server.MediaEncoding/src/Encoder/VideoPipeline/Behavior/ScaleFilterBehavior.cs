/*
 * Tracks the output size of a software scale filter and records a scale step with no hardware
 * context. It makes no hardware-context check and leaves the rest of the state untouched.
 */
using System.Collections.ObjectModel;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.PipelineInfo;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.VideoPipeline.Behavior;

public class ScaleFilterBehavior : FilterBehaviorBase
{
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        VideoFilterBase videoFilter, ValidationLog log, ReadOnlyCollection<VideoProcessingState> processingStates,
        VideoPipelineInfo stepsList)
    {
        var scaleBasic = (scale)videoFilter;
        var outputState = new VideoProcessingState(inputState);

        if (scaleBasic.height.IsNotEmpty() || scaleBasic.width.IsNotEmpty())
        {
            // A known size needs both height and width to parse as integers. A width of "iw/2" or
            // an empty height sets VideoSize to null.
            if (int.TryParse(scaleBasic.height, out var height) && int.TryParse(scaleBasic.width, out var width))
                outputState.VideoSize = new Resolution(width, height);
            else
                outputState.VideoSize = null;

            // The step carries the raw strings, even when parsing failed.
            stepsList.Add(new VpStepInfoScale(HardwareContexts.none, scaleBasic, scaleBasic.width,
                scaleBasic.height));
        }

        return outputState;
    }
}
