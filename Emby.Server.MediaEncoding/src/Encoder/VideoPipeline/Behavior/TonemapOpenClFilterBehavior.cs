/*
 * Derives the processing state after a tonemap_opencl filter as a new state built from the input.
 * If the hardware context is not OpenCL, that state is returned as is with a warning. The filter's
 * format is already a typed nullable value, so nothing is parsed. When the format is set, it
 * becomes the software pixel format and a tone-map step labelled with the capitalized tonemap name
 * is appended to the steps list. When it is null, nothing is recorded.
 */
using System.Collections.ObjectModel;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video.Behavior;

public class TonemapOpenClFilterBehavior : VideoFilterBehaviorBase
{
    #pragma warning disable CS0672, CA1062
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        FilterBase videoFilter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates,
        VideoPipelineInfo stepsList)
    {
        var openClTonemapFilter = (tonemap_opencl)videoFilter;

        var returnState = new VideoProcessingState(inputState);

        if (inputState.HardwareContext != HardwareContexts.OPENCL)
        {
            log.AddWarning("{0}: tonemap_opencl filter requires an OpenCL hardware context.",
                nameof(CalcProcessingOutputState));
            return returnState;
        }

        if (openClTonemapFilter.format != null)
        {
            returnState.SwPixelFormat = openClTonemapFilter.format.Value;
            stepsList.Add(new VpStepInfoToneMap(HardwareContexts.OPENCL, openClTonemapFilter,
                openClTonemapFilter.tonemap?.ToString().Capitalize()));
        }

        return returnState;
    }
    #pragma warning restore CS0672, CA1062
}
