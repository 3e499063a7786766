/*
 * Works out the video processing state after a tonemap_cuda filter and records the tone-mapping
 * step. The result is a new state built from the input. Without a CUDA hardware context, that
 * state is returned unchanged and a warning is logged. If the filter's format string parses to a
 * ColorFormats value by name or alias, it becomes the software pixel format, and a
 * VpStepInfoToneMap labelled with the capitalized tonemap name is added to the steps list. An
 * unparsable format only logs a warning, and an empty format records nothing.
 */
using System.Collections.ObjectModel;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Lib.Interfaces;
using Emby.Ffmpeg.Lib.Methods;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Configuration;
using Emby.Server.MediaEncoding.Encoder.VideoPipeline.PipelineInfo;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.VideoPipeline.Behavior;

public class TonemapCudaFilterBehavior : FilterBehaviorBase
{
    #pragma warning disable CS0672, CA1062
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        VideoFilterBase videoFilter, ValidationLog log, ReadOnlyCollection<VideoProcessingState> processingStates,
        VideoPipelineInfo stepsList)
    {
        // The cast assumes a tonemap_cuda filter is passed; any other filter type throws
        // InvalidCastException.
        var cudaTonemapFilter = (tonemap_cuda)videoFilter;

        var returnState = new VideoProcessingState(inputState);

        if (inputState.HardwareContext != HardwareContexts.Cuda)
        {
            log.AddWarning("{0}: tonemap_cuda filter requires a CUDA hardware context.",
                nameof(CalcProcessingOutputState));
            return returnState;
        }

        if (cudaTonemapFilter.format.IsNotEmpty())
        {
            var format = cudaTonemapFilter.format.EnumFromStringOrAlias<ColorFormats>();

            if (format == null)
            {
                log.AddWarning("{0}: tonemap_cuda filter: Format could not be parsed: {1}",
                    nameof(CalcProcessingOutputState),
                    cudaTonemapFilter.format);
            }
            else
            {
                returnState.SwPixelFormat = format.Value;
                stepsList.Add(new VpStepInfoToneMap(HardwareContexts.Cuda, cudaTonemapFilter,
                    cudaTonemapFilter.tonemap?.ToString().Capitalize()));
            }
        }

        return returnState;
    }
    #pragma warning restore CS0672, CA1062
}
