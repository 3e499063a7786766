/*
 * Turns a vpp_qsv filter into pipeline steps and state changes for a QSV hardware context. Outside
 * QSV it only warns. Inside QSV it may record a deinterlace step, a scale step and a color
 * conversion step, in that order, each driven by the matching filter option.
 */
using System.Collections.ObjectModel;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video.Behavior;

public class QsvVppFilterBehavior : VideoFilterBehaviorBase
{
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        FilterBase videoFilter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates,
        VideoPipelineInfo stepsList)
    {
        var vppqsv = (vpp_qsv)videoFilter;
        var outputState = new VideoProcessingState(inputState);

        if (inputState.HardwareContext != HardwareContexts.QSV)
        {
            log.AddWarning("{0}: vpp_qsv filter requires a qsv hardware context.",
                nameof(CalcProcessingOutputState));
            return outputState;
        }

        // Only the bob and advanced modes count as deinterlacing, and any other value records no
        // step.
        if (vppqsv.deinterlace == vpp_qsv.deinterlaceEnum.bob ||
            vppqsv.deinterlace == vpp_qsv.deinterlaceEnum.advanced)
            stepsList.Add(new VpStepInfoDeinterlace(HardwareContexts.QSV, vppqsv));

        // Setting either dimension triggers scaling, but a known size needs both to parse as
        // integers. For example, width "1280" with an empty height sets VideoSize to null, which
        // marks the size as unknown.
        if (vppqsv.height.IsNotEmpty() || vppqsv.width.IsNotEmpty())
        {
            if (int.TryParse(vppqsv.height, out var height) && int.TryParse(vppqsv.width, out var width))
                outputState.VideoSize = new Resolution(width, height);
            else
                outputState.VideoSize = null;

            // The scale step receives the raw width and height strings and is recorded even when
            // parsing failed.
            stepsList.Add(new VpStepInfoScale(HardwareContexts.QSV, vppqsv, vppqsv.width, vppqsv.height));
        }

        if (vppqsv.format.IsNotEmpty())
        {
            var maybeColorFormat = vppqsv.format.EnumFromStringOrAlias<ColorFormats>();
            // A format that does not parse only produces a warning and records no conversion step.
            if (!maybeColorFormat.HasValue)
                log.AddWarning("{0}: vpp_qsv filter: Format could not be parsed: {1}",
                    nameof(CalcProcessingOutputState), vppqsv.format);
            else
            {
                outputState.SwPixelFormat = maybeColorFormat.Value;
                stepsList.Add(
                    new VpStepInfoColorConversion(HardwareContexts.QSV, vppqsv, maybeColorFormat.Value));
            }
        }

        return outputState;
    }
}
