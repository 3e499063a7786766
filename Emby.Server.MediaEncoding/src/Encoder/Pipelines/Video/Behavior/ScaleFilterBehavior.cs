/*
 * Applies a software scale filter to the tracked video state. It sets the frame size when both
 * dimensions are plain integers and adds a scale step that has no hardware context.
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
    public sealed class ScaleFilterBehavior : VideoFilterBehaviorBase
    {
        public override VideoProcessingState CalcProcessingOutputState(
            VideoProcessingState inputState,
            FilterBase videoFilter,
            ValidationLog log,
            ReadOnlyCollection<ProcessingStateBase> processingStates,
            VideoPipelineInfo stepsList)
        {
            var filter = (scale)videoFilter;
            var ret = new VideoProcessingState(inputState);
            // When neither dimension is set, no step is added and the size stays as it came in.
            if (filter.height.IsNotEmpty() || filter.width.IsNotEmpty())
            {
                // Example: width "1920" and height "1080" give 1920x1080. If either side is empty
                // or an expression, the size becomes null, but the step still carries the raw
                // strings.
                if (int.TryParse(filter.height, NumberStyles.Integer, CultureInfo.InvariantCulture, out int h) &&
                    int.TryParse(filter.width, NumberStyles.Integer, CultureInfo.InvariantCulture, out int w))
                {
                    ret.VideoSize = new(w, h);
                }
                else
                {
                    ret.VideoSize = null;
                }
                stepsList.Add(new VpStepInfoScale(HardwareContexts.None, filter, filter.width, filter.height));
            }

            return ret;
        }
    }
}
