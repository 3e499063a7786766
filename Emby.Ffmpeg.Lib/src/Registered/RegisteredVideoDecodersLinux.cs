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
    public enum RegisteredVideoDecodersLinux
    {
        h263_v4l2m2m = 1,

        h264_v4l2m2m = 2,

        hevc_v4l2m2m = 3,

        mpeg1_v4l2m2m = 4,

        mpeg2_v4l2m2m = 5,

        mpeg4_v4l2m2m = 6,

        vc1_v4l2m2m = 7,

        vp8_v4l2m2m = 8,

        vp9_v4l2m2m = 9,
    }

    public static class RegisteredVideoDecodersLinuxExtensions
    {
        private static readonly Dictionary<RegisteredVideoDecodersLinux, Type> Types = new Dictionary<RegisteredVideoDecodersLinux, Type>
        {
            [RegisteredVideoDecodersLinux.h263_v4l2m2m] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.h263_v4l2m2m),
            [RegisteredVideoDecodersLinux.h264_v4l2m2m] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.h264_v4l2m2m),
            [RegisteredVideoDecodersLinux.hevc_v4l2m2m] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.hevc_v4l2m2m),
            [RegisteredVideoDecodersLinux.mpeg1_v4l2m2m] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mpeg1_v4l2m2m),
            [RegisteredVideoDecodersLinux.mpeg2_v4l2m2m] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mpeg2_v4l2m2m),
            [RegisteredVideoDecodersLinux.mpeg4_v4l2m2m] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mpeg4_v4l2m2m),
            [RegisteredVideoDecodersLinux.vc1_v4l2m2m] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vc1_v4l2m2m),
            [RegisteredVideoDecodersLinux.vp8_v4l2m2m] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vp8_v4l2m2m),
            [RegisteredVideoDecodersLinux.vp9_v4l2m2m] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vp9_v4l2m2m),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredVideoDecodersLinux value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
