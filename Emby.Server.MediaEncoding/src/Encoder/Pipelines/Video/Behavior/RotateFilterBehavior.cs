/*
 * Works out how a rotate or transpose filter changes the tracked video state, and records a
 * rotation step in the pipeline info. A transpose always turns the frame 90 degrees one way or the
 * other and swaps width and height. A rotate is recorded only when its angle string reduces to a
 * nonzero integer, and it swaps the size only for quarter turns.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video.Behavior
{
    public sealed class RotateFilterBehavior : VideoFilterBehaviorBase
    {
        public override VideoProcessingState CalcProcessingOutputState(
            VideoProcessingState inputState,
            FilterBase videoFilter,
            ValidationLog log,
            ReadOnlyCollection<ProcessingStateBase> processingStates,
            VideoPipelineInfo stepsList)
        {
            var ret = new VideoProcessingState(inputState);
            if (videoFilter is transpose transposeFilter)
            {
                // Only the clock direction counts as +90; every other transpose direction is
                // recorded as -90.
                var angle = transposeFilter.Direction == transpose.dirEnum.clock ? 90 : -90;
                stepsList.Add(new VpStepInfoRotate(HardwareContexts.None, transposeFilter, angle));
                if (ret.VideoSize.HasValue)
                {
                   ret.VideoSize = new(ret.VideoSize.Value.Height, ret.VideoSize.Value.Width);
                }
                return ret;
            }
            var rotateFilter = (rotate)videoFilter;
            // Removing the degree-to-radian suffix turns "90*(PI/180)" into "90". A null angle, a
            // zero angle or any other expression fails this test, so no step is added and the
            // state is left as it came in.
            if (int.TryParse(
                rotateFilter.angle?.Replace("*(PI/180)", string.Empty), NumberStyles.Integer, CultureInfo.InvariantCulture, out var angleInt)
                && angleInt != 0)
            {
                stepsList.Add(new VpStepInfoRotate(HardwareContexts.None, rotateFilter, angleInt));
                // Example: -270 % 180 is -90, whose absolute value is 90, so the size swaps; 180
                // gives 0, so the size stays.
                if (ret.VideoSize.HasValue && Math.Abs(angleInt % 180) == 90)
                {
                    ret.VideoSize = new(ret.VideoSize.Value.Height, ret.VideoSize.Value.Width);
                }
            }
            return ret;
        }
    }
}
