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
    public enum RegisteredVideoFiltersLinux
    {
        deinterlace_vaapi = 1,

        denoise_vaapi = 2,

        overlay_vaapi = 3,

        procamp_vaapi = 4,

        scale_vaapi = 5,

        sharpness_vaapi = 6,

        tonemap_vaapi = 7,

        transpose_vaapi = 8,
    }

    public static class RegisteredVideoFiltersLinuxExtensions
    {
        private static readonly Dictionary<RegisteredVideoFiltersLinux, Type> Types = new Dictionary<RegisteredVideoFiltersLinux, Type>
        {
            [RegisteredVideoFiltersLinux.deinterlace_vaapi] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.deinterlace_vaapi),
            [RegisteredVideoFiltersLinux.denoise_vaapi] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.denoise_vaapi),
            [RegisteredVideoFiltersLinux.overlay_vaapi] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.overlay_vaapi),
            [RegisteredVideoFiltersLinux.procamp_vaapi] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.procamp_vaapi),
            [RegisteredVideoFiltersLinux.scale_vaapi] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.scale_vaapi),
            [RegisteredVideoFiltersLinux.sharpness_vaapi] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.sharpness_vaapi),
            [RegisteredVideoFiltersLinux.tonemap_vaapi] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.tonemap_vaapi),
            [RegisteredVideoFiltersLinux.transpose_vaapi] = typeof(global::Emby.Ffmpeg.Lib.VideoFilters.transpose_vaapi),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredVideoFiltersLinux value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
