using System;
using System.Collections.Generic;
using MediaBrowser.Model.Attributes;

namespace Emby.Ffmpeg.Lib
{
    /// <summary>
    /// The features of this library that FeatureFactory creates by name: one member per feature, named
    /// after its ffmpeg key (the key itself is the alias where it is no C# name). Generated from the
    /// feature classes' keys.
    /// </summary>
    public enum RegisteredVideoEncodersLinux
    {
        hevc_vaapi = 1,

        mjpeg_vaapi = 2,

        h263_v4l2m2m = 3,

        h264_omx = 4,

        h264_v4l2m2m = 5,

        h264_vaapi = 6,

        hevc_v4l2m2m = 7,

        mpeg2_vaapi = 8,

        mpeg4_v4l2m2m = 9,

        vp8_v4l2m2m = 10,

        vp8_vaapi = 11,

        vp9_vaapi = 12,
    }

    public static class RegisteredVideoEncodersLinuxExtensions
    {
        private static readonly Dictionary<RegisteredVideoEncodersLinux, Type> Types = new Dictionary<RegisteredVideoEncodersLinux, Type>
        {
            [RegisteredVideoEncodersLinux.hevc_vaapi] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.hevc_vaapi),
            [RegisteredVideoEncodersLinux.mjpeg_vaapi] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.MjpegVaapiEncoder),
            [RegisteredVideoEncodersLinux.h263_v4l2m2m] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.h263_v4l2m2m),
            [RegisteredVideoEncodersLinux.h264_omx] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.h264_omx),
            [RegisteredVideoEncodersLinux.h264_v4l2m2m] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.h264_v4l2m2m),
            [RegisteredVideoEncodersLinux.h264_vaapi] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.h264_vaapi),
            [RegisteredVideoEncodersLinux.hevc_v4l2m2m] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.hevc_v4l2m2m),
            [RegisteredVideoEncodersLinux.mpeg2_vaapi] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.mpeg2_vaapi),
            [RegisteredVideoEncodersLinux.mpeg4_v4l2m2m] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.mpeg4_v4l2m2m),
            [RegisteredVideoEncodersLinux.vp8_v4l2m2m] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.vp8_v4l2m2m),
            [RegisteredVideoEncodersLinux.vp8_vaapi] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.vp8_vaapi),
            [RegisteredVideoEncodersLinux.vp9_vaapi] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.vp9_vaapi),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredVideoEncodersLinux value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
