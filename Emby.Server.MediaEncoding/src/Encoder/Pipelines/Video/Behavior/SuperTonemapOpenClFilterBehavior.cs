/*
 * Applies a supertonemap_opencl filter, which must run in an OpenCL hardware context. It changes
 * only the pixel format and leaves the primaries, color space and transfer as they came in.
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
    public sealed class SuperTonemapOpenClFilterBehavior : VideoFilterBehaviorBase
    {
        public override VideoProcessingState CalcProcessingOutputState(
            VideoProcessingState inputState,
            FilterBase videoFilter,
            ValidationLog log,
            ReadOnlyCollection<ProcessingStateBase> processingStates,
            VideoPipelineInfo stepsList)
        {
            var filter = (supertonemap_opencl)videoFilter;
            var ret = new VideoProcessingState(inputState);
            // Outside OpenCL the filter is skipped with a warning, and no step is added.
            if (inputState.HardwareContext != HardwareContexts.OPENCL)
            {
                log.AddWarning("{0}: supertonemap_opencl filter requires an OpenCL hardware context.", nameof(CalcProcessingOutputState));
                return ret;
            }
            // Without a format value no tone map step is recorded at all. The pipeline info
            // therefore shows this filter only when it names an output format.
            if (filter.format is not null)
            {
                ret.SwPixelFormat = filter.format.Value;
                stepsList.Add(new VpStepInfoToneMap(HardwareContexts.OPENCL, filter, filter.tonemap?.ToString().Capitalize()));
            }
            return ret;
        }
    }
}
