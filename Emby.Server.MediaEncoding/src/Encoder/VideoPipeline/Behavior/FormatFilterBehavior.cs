/*
 * Works out the pixel format that a software format filter produces. In a hardware context it
 * warns and passes the state through. Otherwise it takes the first name from the pix_fmts list
 * and, when that name resolves to a ColorFormats value, sets it as the output PixelFormat. No
 * pipeline step is recorded.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Media.Common.Extensions;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video.Behavior;

public class FormatFilterBehavior : VideoFilterBehaviorBase
{
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        FilterBase videoFilter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates,
        VideoPipelineInfo stepsList)
    {
        var format = (format)videoFilter;
        var outputState = new VideoProcessingState(inputState);

        // Any context other than None is rejected, and PixelFormat is left as built from the
        // input.
        if (inputState.HardwareContext != HardwareContexts.None)
        {
            log.AddWarning("{0}: format filter does not work in a hardware context.",
                nameof(CalcProcessingOutputState));
            return outputState;
        }

        if (format.pix_fmts.IsNotEmpty())
        {
            // Splits on '|' and drops empty pieces. For example, "nv12|yuv420p" gives two entries,
            // which triggers the warning below, and only "nv12" is used.
            var pixFmts = format.pix_fmts.Split("|".ToCharArray(),
                StringSplitOptions.RemoveEmptyEntries);

            if (pixFmts.Length > 1)
                log.AddWarning("{0}: format filter: Multiple formats should be avoided: {1}",
                    nameof(CalcProcessingOutputState), format.pix_fmts);

            var maybeColorFormat = pixFmts.First().EnumFromStringOrAlias<ColorFormats>();
            // A name that does not parse only produces a warning, and PixelFormat keeps its
            // incoming value.
            if (!maybeColorFormat.HasValue)
                log.AddWarning("{0}: format filter: Format could not be parsed: {1}",
                    nameof(CalcProcessingOutputState), pixFmts.First());
            else
                outputState.PixelFormat = maybeColorFormat.Value;
        }

        return outputState;
    }
}
