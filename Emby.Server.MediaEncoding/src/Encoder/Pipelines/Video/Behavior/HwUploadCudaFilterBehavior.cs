/*
 * Works out the state after hwupload_cuda: the context becomes CUDA, and the pixel format becomes
 * CUDA's hardware format, with the software format kept alongside.
 */
using System.Collections.ObjectModel;
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Media.Model.Enums;
using Emby.Server.MediaEncoding.Codecs.Common.Types;
using Emby.Server.MediaEncoding.Codecs.Common.Validation;
using Emby.Server.MediaEncoding.Encoder.Pipelines.FilterBuilder;
using Emby.Server.MediaEncoding.Encoder.Pipelines.PipelineInfo;
using MediaBrowser.Model.Session.Transcoding;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Video.Behavior;

/// <summary>
/// hwupload_cuda: software frames are uploaded to CUDA memory.
/// </summary>
public sealed class HwUploadCudaFilterBehavior : VideoFilterBehaviorBase
{
    public override VideoProcessingState CalcProcessingOutputState(VideoProcessingState inputState,
        FilterBase videoFilter, ValidationLog log, ReadOnlyCollection<ProcessingStateBase> processingStates,
        VideoPipelineInfo stepsList)
    {
        // The context is set in the initializer because the hardware format two lines below is
        // looked up from it.
        var outputState = new VideoProcessingState(inputState) { HardwareContext = HardwareContexts.CUDA };
        // The format the frames had before upload, for example yuv420p, is kept here while
        // PixelFormat turns to the hardware one.
        outputState.SwPixelFormat = inputState.PixelFormat;
        outputState.PixelFormat = HardwareColorHelper.GetHwPixelFormatFromHwContext(outputState.HardwareContext);
        return outputState;
    }
}
