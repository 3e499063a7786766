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
    public enum RegisteredVideoDecodersRpi
    {
        h264_mmal = 1,
    }

    public static class RegisteredVideoDecodersRpiExtensions
    {
        private static readonly Dictionary<RegisteredVideoDecodersRpi, Type> Types = new Dictionary<RegisteredVideoDecodersRpi, Type>
        {
            [RegisteredVideoDecodersRpi.h264_mmal] = typeof(global::Emby.Ffmpeg.Lib.VideoDecoders.h264_mmal),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredVideoDecodersRpi value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
