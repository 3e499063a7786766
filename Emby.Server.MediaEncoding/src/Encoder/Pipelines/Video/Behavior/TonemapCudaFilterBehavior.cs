/*
 * Applies a tonemap_cuda filter on a CUDA hardware context. It updates only the pixel format and
 * records a CUDA tone map step labelled with the capitalized tonemap setting.
 */
using System.Collections.ObjectModel;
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
    public sealed class TonemapCudaFilterBehavior : VideoFilterBehaviorBase
    {
        public override VideoProcessingState CalcProcessingOutputState(
            VideoProcessingState inputState,
            FilterBase videoFilter,
            ValidationLog log,
            ReadOnlyCollection<ProcessingStateBase> processingStates,
            VideoPipelineInfo stepsList)
        {
            var filter = (tonemap_cuda)videoFilter;
            var ret = new VideoProcessingState(inputState);
            // A non-CUDA context logs a warning and returns the state unchanged.
            if (inputState.HardwareContext != HardwareContexts.CUDA)
            {
                log.AddWarning("{0}: tonemap_cuda filter requires a CUDA hardware context.", nameof(CalcProcessingOutputState));
                return ret;
            }

            // The format is the only trigger: with no format string, no step is recorded and the
            // state passes through as is.
            if (filter.format.IsNotEmpty())
            {
                var format = filter.format.EnumFromStringOrAlias<ColorFormats>();
                // A name that is neither a ColorFormats value nor one of its aliases ends
                // processing with a warning. The pixel format stays as it was, and no step is
                // added.
                if (format == null)
                {
                    log.AddWarning("{0}: tonemap_cuda filter: Format could not be parsed: {1}", nameof(CalcProcessingOutputState), filter.format);
                    return ret;
                }
                ret.SwPixelFormat = format.Value;
                stepsList.Add(new VpStepInfoToneMap(HardwareContexts.CUDA, filter, filter.tonemap?.ToString().Capitalize()));
            }

            return ret;
        }
    }
}
