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
    public enum RegisteredVideoDecodersAndroid
    {
        h264_mediacodecndk = 1,

        hevc_mediacodecndk = 2,

        mpeg2_mediacodecndk = 3,

        mpeg4_mediacodecndk = 4,

        vc1_mediacodecndk = 5,

        vp8_mediacodecndk = 6,
    }

    public static class RegisteredVideoDecodersAndroidExtensions
    {
        private static readonly Dictionary<RegisteredVideoDecodersAndroid, Type> Types = new Dictionary<RegisteredVideoDecodersAndroid, Type>
        {
            [RegisteredVideoDecodersAndroid.h264_mediacodecndk] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.h264_mediacodecndk),
            [RegisteredVideoDecodersAndroid.hevc_mediacodecndk] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.hevc_mediacodecndk),
            [RegisteredVideoDecodersAndroid.mpeg2_mediacodecndk] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mpeg2_mediacodecndk),
            [RegisteredVideoDecodersAndroid.mpeg4_mediacodecndk] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.mpeg4_mediacodecndk),
            [RegisteredVideoDecodersAndroid.vc1_mediacodecndk] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vc1_mediacodecndk),
            [RegisteredVideoDecodersAndroid.vp8_mediacodecndk] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.vp8_mediacodecndk),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredVideoDecodersAndroid value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
