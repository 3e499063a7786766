/*
 * Applies a superscale_cuda filter, which requires frames in a CUDA hardware context. It may
 * change the frame size and the pixel format, adding a CUDA scale step and a CUDA color conversion
 * step for whichever is set. The size is known only when both dimensions are integers. The format
 * string is looked up by name or alias.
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
    public sealed class SuperScaleCudaFilterBehavior : VideoFilterBehaviorBase
    {
        public override VideoProcessingState CalcProcessingOutputState(
            VideoProcessingState inputState,
            FilterBase videoFilter,
            ValidationLog log,
            ReadOnlyCollection<ProcessingStateBase> processingStates,
            VideoPipelineInfo stepsList)
        {
            var filter = (superscale_cuda)videoFilter;
            var ret = new VideoProcessingState(inputState);
            // Outside CUDA a warning is logged and the input state is passed on unchanged, with no
            // steps.
            if (inputState.HardwareContext != HardwareContexts.CUDA)
            {
                log.AddWarning("{0}: scale_cuda filter requires a CUDA hardware context.", nameof(CalcProcessingOutputState));
                return ret;
            }
            if (filter.Height.IsNotEmpty() || filter.Width.IsNotEmpty())
            {
                // Example: Width "3840" and Height "2160" give 3840x2160. If either value is empty
                // or not an integer, the size becomes null.
                if (int.TryParse(filter.Height, NumberStyles.Integer, CultureInfo.InvariantCulture, out int h) &&
                    int.TryParse(filter.Width, NumberStyles.Integer, CultureInfo.InvariantCulture, out int w))
                {
                    ret.VideoSize = new(w, h);
                }
                else
                {
                    ret.VideoSize = null;
                }
                stepsList.Add(new VpStepInfoScale(HardwareContexts.CUDA, filter, filter.Width, filter.Height));
            }

            if (filter.format.IsNotEmpty())
            {
                var format = filter.format.EnumFromStringOrAlias<ColorFormats>();
                // An unrecognised format returns early with a warning. At that point the scale
                // step and the size change are already recorded, but the pixel format and the
                // color conversion step are not.
                if (format == null)
                {
                    log.AddWarning("{0}: scale_cuda filter: Format could not be parsed: {1}", nameof(CalcProcessingOutputState), filter.format);
                    return ret;
                }
                ret.SwPixelFormat = format.Value;
                stepsList.Add(new VpStepInfoColorConversion(HardwareContexts.CUDA, filter, format.Value));
            }

            return ret;
        }
    }
}
