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

/// <summary>
/// vpp_qsv can deinterlace, scale and convert format in one filter, so it may add up to three
/// steps, in that order.
/// </summary>
public class QsvVppFilterBehavior : FilterBehaviorBase
{
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        VideoFilterBase videoFilter, ValidationLog log, ReadOnlyCollection<VideoProcessingState> processingStates,
        VideoPipelineInfo stepsList)
    {
        var vppqsv = (vpp_qsv)videoFilter;
        var outputState = new VideoProcessingState(inputState);

        // On a non-QSV input no steps are recorded at all.
        if (inputState.HardwareContext != HardwareContexts.qsv)
        {
            log.AddWarning("{0}: vpp_qsv filter requires a qsv hardware context.",
                nameof(CalcProcessingOutputState));
            return outputState;
        }

        // Only these two deinterlace modes count as deinterlacing; any other value adds no step.
        if (vppqsv.deinterlace == vpp_qsv.deinterlaceEnum.Item1 ||
            vppqsv.deinterlace == vpp_qsv.deinterlaceEnum.Item2)
            stepsList.Add(new VpStepInfoDeinterlace(HardwareContexts.qsv, vppqsv));

        if (vppqsv.height.IsNotEmpty() || vppqsv.width.IsNotEmpty())
        {
            // Both dimensions must parse as integers. A size given as an expression, or with one
            // side missing, leaves the size unknown (null), yet the scale step is still recorded.
            if (int.TryParse(vppqsv.height, out var height) && int.TryParse(vppqsv.width, out var width))
                outputState.VideoSize = new Resolution(width, height);
            else
                outputState.VideoSize = null;

            stepsList.Add(new VpStepInfoScale(HardwareContexts.qsv, vppqsv, vppqsv.width, vppqsv.height));
        }

        if (vppqsv.format.IsNotEmpty())
        {
            var maybeColorFormat = vppqsv.format.EnumFromStringOrAlias<ColorFormats>();
            if (!maybeColorFormat.HasValue)
                log.AddWarning("{0}: vpp_qsv filter: Format could not be parsed: {1}",
                    nameof(CalcProcessingOutputState), vppqsv.format);
            else
            {
                // Only the software pixel format changes; the hardware pixel format stays as it
                // came in.
                outputState.SwPixelFormat = maybeColorFormat.Value;
                stepsList.Add(
                    new VpStepInfoColorConversion(HardwareContexts.qsv, vppqsv, maybeColorFormat.Value));
            }
        }

        return outputState;
    }
}
