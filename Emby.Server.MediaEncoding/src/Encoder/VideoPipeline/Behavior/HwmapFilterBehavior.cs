/*
 * Decides which hardware context a hwmap filter maps frames into. An explicit derive_device takes
 * priority. Otherwise the context is inferred from the earlier processing states, and the pixel
 * formats are recomputed through HardwareColorHelper only when the context changes. No step is
 * recorded.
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
using Emby.Server.MediaEncoding.Encoder.Pipelines.FilterBuilder;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video.Behavior;

public class HwmapFilterBehavior : VideoFilterBehaviorBase
{
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        FilterBase videoFilter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates,
        VideoPipelineInfo stepsList)
    {
        var hwMap = (hwmap)videoFilter;
        var outputState = new VideoProcessingState(inputState);

        if (hwMap.derive_device.IsNotEmpty())
        {
            // Parsing ignores case, and a name that matches no HardwareContexts member maps to
            // None.
            if (Enum.TryParse(hwMap.derive_device, true, out HardwareContexts hwContext))
                outputState.HardwareContext = hwContext;
            else
                outputState.HardwareContext = HardwareContexts.None;
        }
        else
        {
            // When coming from software, mapping goes to the first hardware context found in the
            // earlier states, scanned from the start. If none is found, the output stays None.
            if (inputState.HardwareContext == HardwareContexts.None)
            {
                outputState.HardwareContext = HardwareContexts.None;
                foreach (var processState in processingStates)
                    if (processState.HardwareContext != HardwareContexts.None)
                    {
                        outputState.HardwareContext = processState.HardwareContext;
                        break;
                    }
            }
            else
            {
                var inputHWContext = inputState.HardwareContext;
                // When coming from hardware, the latest earlier state with a different context is
                // chosen. For example, states None, QSV, QSV with input QSV are scanned as QSV,
                // QSV, None, and None is picked. If no state differs, no assignment is made here.
                foreach (var processState in processingStates.Reverse())
                    if (processState.HardwareContext != inputHWContext)
                    {
                        outputState.HardwareContext = processState.HardwareContext;
                        break;
                    }
            }
        }

        // Formats are recomputed only when the context actually changes, starting from the input
        // SwPixelFormat.
        if (outputState.HardwareContext != inputState.HardwareContext)
        {
            outputState.SwPixelFormat = HardwareColorHelper.GetSwPixelFormatInHwContext(outputState.HardwareContext,
                inputState.SwPixelFormat, log);
            outputState.PixelFormat =
                HardwareColorHelper.GetHwPixelFormatFromHwContext(outputState.HardwareContext);
        }

        return outputState;
    }
}
