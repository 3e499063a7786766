/*
 * Applies a scale_cuda filter to the tracked video state, which needs an incoming CUDA hardware
 * context. It may set a new frame size, a new pixel format, or both. For each part that is
 * present, it adds a CUDA scale step or a CUDA color conversion step to the pipeline info.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video.Behavior
{
    public sealed class ScaleCudaFilterBehavior : VideoFilterBehaviorBase
    {
        public override VideoProcessingState CalcProcessingOutputState(
            VideoProcessingState inputState,
            FilterBase videoFilter,
            ValidationLog log,
            ReadOnlyCollection<ProcessingStateBase> processingStates,
            VideoPipelineInfo stepsList)
        {
            var filter = (scale_cuda)videoFilter;
            var ret = new VideoProcessingState(inputState);
            // On a non-CUDA context only a warning is logged, and the state is returned as it came
            // in with no steps added.
            if (inputState.HardwareContext != HardwareContexts.CUDA)
            {
                log.AddWarning("{0}: scale_cuda filter requires a CUDA hardware context.", nameof(CalcProcessingOutputState));
                return ret;
            }
            if (filter.h.IsNotEmpty() || filter.w.IsNotEmpty())
            {
                // Both values must parse as integers for the size to be known: w "1280" and h
                // "720" give 1280x720. An expression such as "iw/2" on either side sets the size
                // to null.
                if (int.TryParse(filter.h, NumberStyles.Integer, CultureInfo.InvariantCulture, out int h) &&
                    int.TryParse(filter.w, NumberStyles.Integer, CultureInfo.InvariantCulture, out int w))
                {
                    ret.VideoSize = new(w, h);
                }
                else
                {
                    ret.VideoSize = null;
                }
                stepsList.Add(new VpStepInfoScale(HardwareContexts.CUDA, filter, filter.w, filter.h));
            }

            // The format is handled after the size, so a filter that sets both adds the scale step
            // before the color conversion step.
            if (filter.format is not null)
            {
                ret.SwPixelFormat = filter.format.Value;
                stepsList.Add(new VpStepInfoColorConversion(HardwareContexts.CUDA, filter, filter.format.Value));
            }

            return ret;
        }
    }
}
