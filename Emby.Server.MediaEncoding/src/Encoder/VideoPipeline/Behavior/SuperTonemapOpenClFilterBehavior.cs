/*
 * Handles the supertonemap_opencl filter within an OpenCL hardware context. Outside that context
 * it warns and returns the state built from the input untouched. Inside it, it records a tone map
 * step and adopts the filter's format as SwPixelFormat.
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

public class SuperTonemapOpenClFilterBehavior : FilterBehaviorBase
{
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        VideoFilterBase videoFilter, ValidationLog log, ReadOnlyCollection<VideoProcessingState> processingStates,
        VideoPipelineInfo stepsList)
    {
        var superTonemap = (supertonemap_opencl)videoFilter;
        var outputState = new VideoProcessingState(inputState);

        if (inputState.HardwareContext != HardwareContexts.OPENCL)
        {
            log.AddWarning("{0}: supertonemap_opencl filter requires an OpenCL hardware context.",
                nameof(CalcProcessingOutputState));
            return outputState;
        }

        // Without a format value nothing happens: no step is recorded and the state passes
        // through, so this tone map never shows up in the step list.
        if (superTonemap.format.HasValue)
        {
            outputState.SwPixelFormat = superTonemap.format.Value;
            // As in the software variant, the label is the capitalized tonemap text, or null when
            // the option is unset.
            stepsList.Add(new VpStepInfoToneMap(HardwareContexts.OPENCL, superTonemap, superTonemap.tonemap?.ToString().Capitalize()));
        }

        return outputState;
    }
}
