/*
 * Applies a software supertonemap filter. It is refused in any hardware context. Otherwise it sets
 * the tracked color properties to BT.709 with yuv420p pixels and adds a tone map step.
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
    public sealed class SuperTonemapFilterBehavior : VideoFilterBehaviorBase
    {
        public override VideoProcessingState CalcProcessingOutputState(
            VideoProcessingState inputState,
            FilterBase videoFilter,
            ValidationLog log,
            ReadOnlyCollection<ProcessingStateBase> processingStates,
            VideoPipelineInfo stepsList)
        {
            var filter = (supertonemap)videoFilter;
            var ret = new VideoProcessingState(inputState);
            if (inputState.HardwareContext != HardwareContexts.None)
            {
                log.AddWarning("{0}: supertonemap filter does not work in a hardware context.", nameof(CalcProcessingOutputState));
                return ret;
            }

            // All four values are set outright, whatever the incoming primaries, color space,
            // transfer or pixel format were. The frame size is left as it is.
            ret.ColorPrimaries = ColorPrimaries.bt709;
            ret.ColorSpace = ColorSpaces.bt709;
            ret.ColorTransfer = ColorTransfers.bt709;
            ret.SwPixelFormat = ColorFormats.yuv420p;
            // The step label is the tonemap setting's text passed through Capitalize, or null when
            // no tonemap value is set.
            stepsList.Add(new VpStepInfoToneMap(HardwareContexts.None, filter, filter.tonemap?.ToString().Capitalize()));

            return ret;
        }
    }
}
