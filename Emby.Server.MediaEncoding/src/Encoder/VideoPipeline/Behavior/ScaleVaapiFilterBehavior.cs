/*
 * Turns a scale_vaapi filter into state changes and steps for a VAAPI hardware context. Outside
 * that context it warns and returns the state built from the input untouched. Inside it, it
 * records a scale step when w or h is set, then a color conversion step when format resolves to a
 * ColorFormats value.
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

public class ScaleVaapiFilterBehavior : FilterBehaviorBase
{
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        VideoFilterBase videoFilter, ValidationLog log, ReadOnlyCollection<VideoProcessingState> processingStates,
        VideoPipelineInfo stepsList)
    {
        var scaleVaapi = (scale_vaapi)videoFilter;
        var outputState = new VideoProcessingState(inputState);

        if (inputState.HardwareContext != HardwareContexts.vaapi)
        {
            log.AddWarning("{0}: scale_vaapi filter requires a VAAPI hardware context.",
                nameof(CalcProcessingOutputState));
            return outputState;
        }

        if (scaleVaapi.h.IsNotEmpty() || scaleVaapi.w.IsNotEmpty())
        {
            // Both h and w must parse as integers. If only w "1920" is set, h is empty, parsing
            // fails and VideoSize becomes null.
            if (int.TryParse(scaleVaapi.h, out var height) && int.TryParse(scaleVaapi.w, out var width))
                outputState.VideoSize = new Resolution(width, height);
            else
                outputState.VideoSize = null;

            // The raw w and h strings go into the step even if parsing failed.
            stepsList.Add(new VpStepInfoScale(HardwareContexts.vaapi, scaleVaapi, scaleVaapi.w, scaleVaapi.h));
        }

        if (scaleVaapi.format.IsNotEmpty())
        {
            var maybeColorFormat = scaleVaapi.format.EnumFromStringOrAlias<ColorFormats>();
            // A format that does not resolve produces a warning and adds no conversion step,
            // leaving SwPixelFormat as it came in.
            if (!maybeColorFormat.HasValue)
                log.AddWarning("{0}: scale_vaapi filter: Format could not be parsed: {1}",
                    nameof(CalcProcessingOutputState), scaleVaapi.format);
            else
            {
                // Only the software-side format is set, and PixelFormat keeps its incoming value.
                outputState.SwPixelFormat = maybeColorFormat.Value;
                stepsList.Add(new VpStepInfoColorConversion(HardwareContexts.vaapi, scaleVaapi,
                    maybeColorFormat.Value));
            }
        }

        return outputState;
    }
}
