/*
 * Handles the software supertonemap filter. Outside software processing it warns and returns the
 * state built from the input untouched. Otherwise it sets SwPixelFormat to rgba_64f and records a
 * tone map step.
 */
using System.Collections.ObjectModel;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.PipelineInfo;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.VideoPipeline.Behavior;

public class SuperTonemapFilterBehavior : FilterBehaviorBase
{
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        VideoFilterBase videoFilter, ValidationLog log, ReadOnlyCollection<VideoProcessingState> processingStates,
        VideoPipelineInfo stepsList)
    {
        var superTonemap = (supertonemap)videoFilter;
        var outputState = new VideoProcessingState(inputState);

        if (inputState.HardwareContext != HardwareContexts.none)
        {
            log.AddWarning("{0}: supertonemap filter does not work in a hardware context.",
                nameof(CalcProcessingOutputState));
            return outputState;
        }

        // The output format is fixed at rgba_64f whatever the input format or filter options are.
        outputState.SwPixelFormat = ColorFormats.rgba_64f;
        // The step label is the tonemap option's text passed through Capitalize, or null when the
        // option is unset, because of the ?. operator.
        stepsList.Add(new VpStepInfoToneMap(HardwareContexts.none, superTonemap, superTonemap.tonemap?.ToString().Capitalize()));

        return outputState;
    }
}
