/*
 * Maps a video filter to the behavior object that computes the processing state it produces, by
 * matching the filter's runtime type against a fixed table. Each call creates a new behavior
 * instance, and null means no behavior is known, in which case StateTrackingFilterBuilder logs a
 * warning and carries a copy of the current state forward.
 */
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Server.MediaEncoding.Encoder.Pipelines.Video.Behavior;

namespace Emby.Server.MediaEncoding.Encoder.Pipelines.Behavior;

/// <summary>
/// Factory for the video filter behavior.
/// </summary>
public static class FilterBehaviorFactory
{
    /// <summary>
    /// A null filter matches no type pattern and reaches the discard arm, so it also returns null.
    /// </summary>
    public static VideoFilterBehaviorBase? GetVideoFilterBehavior(FilterBase videoFilter)
    {
        // Several filters share one behavior: rotate and transpose both use the rotate behavior,
        // while hflip, vflip, setsar, setparams and copy all use the neutral one.
        return videoFilter switch
        {
            format => new FormatFilterBehavior(),
            scale => new ScaleFilterBehavior(),
            rotate or transpose => new RotateFilterBehavior(),
            scale_qsv => new ScaleQsvFilterBehavior(),
            vpp_qsv => new QsvVppFilterBehavior(),
            scale_cuda => new ScaleCudaFilterBehavior(),
            superscale_cuda => new SuperScaleCudaFilterBehavior(),
            scale_vaapi => new ScaleVaapiFilterBehavior(),
            transpose_vaapi => new VaapiTransposeFilterBehavior(),
            supertonemap => new SuperTonemapFilterBehavior(),
            tonemap_cuda => new TonemapCudaFilterBehavior(),
            tonemap_vaapi => new TonemapVaapiFilterBehavior(),
            tonemap_opencl => new TonemapOpenClFilterBehavior(),
            supertonemap_opencl => new SuperTonemapOpenClFilterBehavior(),
            hwmap => new HwmapFilterBehavior(),
            overlay => new OverlayFilterBehavior(),
            overlay_cuda => new CudaOverlayFilterBehavior(),
            overlay_qsv => new QsvOverlayFilterBehavior(),
            overlay_vaapi => new VaapiOverlayFilterBehavior(),
            overlaygraphicsubs => new OverlayGraphicSubsFilterBehavior(),
            overlaytextsubs => new OverlayTextSubsFilterBehavior(),
            subtitles => new SubtitleFilterBehavior(),
            yadif => new DeinterlaceFilterBehavior(),
            yadif_cuda => new DeinterlaceCudaFilterBehavior(),
            hwupload => new HwUploadFilterBehavior(),
            hwupload_cuda => new HwUploadCudaFilterBehavior(),
            deinterlace_vaapi => new DeinterlaceVaapiFilterBehavior(),
            splitcc => new SplitCcFilterBehavior(),
            hflip or vflip or setsar or setparams or copy => new NeutralFilterBehavior(),
            _ => null,
        };
    }
}
