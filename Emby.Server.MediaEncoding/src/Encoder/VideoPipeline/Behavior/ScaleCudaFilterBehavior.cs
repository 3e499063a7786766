/*
 * Turns a scale_cuda filter into state changes and steps for a CUDA hardware context. Outside that
 * context it warns and passes the state through. Inside it, it records a scale step when w or h is
 * set, and a color conversion step when format resolves to a ColorFormats value.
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

public class ScaleCudaFilterBehavior : FilterBehaviorBase
{
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        VideoFilterBase videoFilter, ValidationLog log, ReadOnlyCollection<VideoProcessingState> processingStates,
        VideoPipelineInfo stepsList)
    {
        var scaleCuda = (scale_cuda)videoFilter;
        var outputState = new VideoProcessingState(inputState);

        if (inputState.HardwareContext != HardwareContexts.cuda)
        {
            log.AddWarning("{0}: scale_cuda filter requires a CUDA hardware context.",
                nameof(CalcProcessingOutputState));
            return outputState;
        }

        if (scaleCuda.h.IsNotEmpty() || scaleCuda.w.IsNotEmpty())
        {
            // Both h and w must parse as integers to fix VideoSize. For example, w "iw/2" fails to
            // parse and VideoSize becomes null, meaning the size is unknown.
            if (int.TryParse(scaleCuda.h, out var height) && int.TryParse(scaleCuda.w, out var width))
                outputState.VideoSize = new Resolution(width, height);
            else
                outputState.VideoSize = null;

            // The step is recorded with the raw w and h strings whether or not they parsed.
            stepsList.Add(new VpStepInfoScale(HardwareContexts.cuda, scaleCuda, scaleCuda.w, scaleCuda.h));
        }

        if (scaleCuda.format.IsNotEmpty())
        {
            var maybeColorFormat = scaleCuda.format.EnumFromStringOrAlias<ColorFormats>();
            // A format that is not recognized produces a warning and adds no conversion step.
            if (!maybeColorFormat.HasValue)
                log.AddWarning("{0}: scale_cuda filter: Format could not be parsed: {1}",
                    nameof(CalcProcessingOutputState), scaleCuda.format);
            else
            {
                // Only SwPixelFormat changes, and PixelFormat is left as it came in.
                outputState.SwPixelFormat = maybeColorFormat.Value;
                stepsList.Add(new VpStepInfoColorConversion(HardwareContexts.cuda, scaleCuda,
                    maybeColorFormat.Value));
            }
        }

        return outputState;
    }
}
