/*
 * Derives the processing state after a tonemap_vaapi filter as a new state built from the input.
 * If the hardware context is not VAAPI, that state is returned unchanged with a warning. A
 * non-empty format string is parsed by name or alias into ColorFormats. On success it becomes the
 * software pixel format and a tone-map step is recorded; on failure only a warning is logged. An
 * empty format leaves the state and steps untouched.
 */
using System.Collections.ObjectModel;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video.Behavior;

public class TonemapVaapiFilterBehavior : VideoFilterBehaviorBase
{
    #pragma warning disable CS0672, CA1062
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        FilterBase videoFilter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates,
        VideoPipelineInfo stepsList)
    {
        var vaapiTonemapFilter = (tonemap_vaapi)videoFilter;

        var returnState = new VideoProcessingState(inputState);

        if (inputState.HardwareContext != HardwareContexts.VAAPI)
        {
            log.AddWarning("{0}: tonemap_vaapi filter requires a VAAPI hardware context.",
                nameof(CalcProcessingOutputState));
            return returnState;
        }

        if (vaapiTonemapFilter.format.IsNotEmpty())
        {
            var format = vaapiTonemapFilter.format.EnumFromStringOrAlias<ColorFormats>();

            if (format == null)
            {
                log.AddWarning("{0}: tonemap_vaapi filter: Format could not be parsed: {1}",
                    nameof(CalcProcessingOutputState),
                    vaapiTonemapFilter.format);
            }
            else
            {
                returnState.SwPixelFormat = format.Value;
                // Unlike the CUDA and OpenCL behaviors, the VAAPI step is recorded with no tonemap
                // label.
                stepsList.Add(new VpStepInfoToneMap(HardwareContexts.VAAPI, vaapiTonemapFilter, null));
            }
        }

        return returnState;
    }
    #pragma warning restore CS0672, CA1062
}
