/*
 * Maps a video filter instance to the behavior object that computes how that filter changes the
 * processing state. It tests the filter's runtime type in a fixed sequence and returns a new
 * behavior on each call.
 */
using Emby.Ffmpeg.Lib.VideoFilters;
using Emby.Ffmpeg.Model.Features.Filters;

namespace Emby.Server.MediaEncoding.Encoder.VideoPipeline.Behavior;

public static class FilterBehaviorFactory
{
    /// <summary>
    /// Returns on the first type test that matches. A null filter matches no `is` test and also
    /// falls through to null.
    /// </summary>
    public static FilterBehaviorBase? GetVideoFilterBehavior(VideoFilterBase videoFilter)
    {
        if (videoFilter is format)
            return new FormatFilterBehavior();
        if (videoFilter is scale)
            return new ScaleFilterBehavior();
        if (videoFilter is vpp_qsv)
            return new QsvVppFilterBehavior();
        if (videoFilter is scale_cuda)
            return new ScaleCudaFilterBehavior();
        if (videoFilter is scale_vaapi)
            return new ScaleVaapiFilterBehavior();
        if (videoFilter is supertonemap)
            return new SuperTonemapFilterBehavior();
        if (videoFilter is tonemap_cuda)
            return new TonemapCudaFilterBehavior();
        if (videoFilter is tonemap_vaapi)
            return new TonemapVaapiFilterBehavior();
        if (videoFilter is tonemap_opencl)
            return new TonemapOpenClFilterBehavior();
        if (videoFilter is supertonemap_opencl)
            return new SuperTonemapOpenClFilterBehavior();
        if (videoFilter is hwmap)
            return new HwmapFilterBehavior();
        if (videoFilter is overlay)
            return new OverlayFilterBehavior();
        if (videoFilter is yadif)
            return new DeinterlaceFilterBehavior();
        if (videoFilter is yadif_cuda)
            return new DeinterlaceCudaFilterBehavior();
        if (videoFilter is deinterlace_vaapi)
            return new DeinterlaceVaapiFilterBehavior();
        // setsar, setparams and subtitles share the neutral behavior, which returns a state built
        // from the input and records no step.
        if (videoFilter is setsar ||
            videoFilter is setparams ||
            videoFilter is subtitles)
            return new NeutralFilterBehavior();

        // Any other filter type yields null, so callers must handle filters that have no known
        // behavior.
        return null;
    }
}
