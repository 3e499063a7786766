/*
 * Applies a scale_qsv filter to the tracked video state, and is allowed only on a QSV hardware
 * context. If either dimension is set, a QSV scale step is added: integer width and height set the
 * frame size, and any other values leave it unknown. A format name is then parsed into a pixel
 * format, which adds a QSV color conversion step.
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
    public sealed class ScaleQsvFilterBehavior : VideoFilterBehaviorBase
    {
        public override VideoProcessingState CalcProcessingOutputState(
            VideoProcessingState inputState,
            FilterBase videoFilter,
            ValidationLog log,
            ReadOnlyCollection<ProcessingStateBase> processingStates,
            VideoPipelineInfo stepsList)
        {
            var filter = (scale_qsv)videoFilter;
            var ret = new VideoProcessingState(inputState);
            // On the wrong context only a warning is logged; no steps are added and the state is
            // unchanged.
            if (inputState.HardwareContext != HardwareContexts.QSV)
            {
                log.AddWarning("{0}: scale_qsv filter requires a QSV hardware context.", nameof(CalcProcessingOutputState));
                return ret;
            }

            if (filter.Height.IsNotEmpty() || filter.Width.IsNotEmpty())
            {
                // Both sides must be plain integers for a known size. A single expression such as
                // "ih*2" makes the whole size null.
                if (int.TryParse(filter.Height, NumberStyles.Integer, CultureInfo.InvariantCulture, out int h) &&
                    int.TryParse(filter.Width, NumberStyles.Integer, CultureInfo.InvariantCulture, out int w))
                {
                    ret.VideoSize = new(w, h);
                }
                else
                {
                    ret.VideoSize = null;
                }
                stepsList.Add(new VpStepInfoScale(HardwareContexts.QSV, filter, filter.Width, filter.Height));
            }

            if (filter.format.IsNotEmpty())
            {
                // Either an enum name or an alias of ColorFormats is accepted here.
                var format = filter.format.EnumFromStringOrAlias<ColorFormats>();
                // An unknown format name returns early with a warning. The size change and the
                // scale step made above are already in place at that point.
                if (format == null)
                {
                    log.AddWarning("{0}: scale_qsv filter: Format could not be parsed: {1}", nameof(CalcProcessingOutputState), filter.format);
                    return ret;
                }
                ret.SwPixelFormat = format.Value;
                stepsList.Add(new VpStepInfoColorConversion(HardwareContexts.QSV, filter, format.Value));
            }

            return ret;
        }
    }
}
