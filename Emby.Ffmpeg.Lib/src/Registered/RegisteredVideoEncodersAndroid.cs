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
    public enum RegisteredVideoEncodersAndroid
    {
        h264_mediacodecndk = 1,

        hevc_mediacodecndk = 2,
    }

    public static class RegisteredVideoEncodersAndroidExtensions
    {
        private static readonly Dictionary<RegisteredVideoEncodersAndroid, Type> Types = new Dictionary<RegisteredVideoEncodersAndroid, Type>
        {
            [RegisteredVideoEncodersAndroid.h264_mediacodecndk] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.h264_mediacodecndk),
            [RegisteredVideoEncodersAndroid.hevc_mediacodecndk] = typeof(global::Emby.Ffmpeg.Lib.VideoEncoders.hevc_mediacodecndk),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredVideoEncodersAndroid value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
