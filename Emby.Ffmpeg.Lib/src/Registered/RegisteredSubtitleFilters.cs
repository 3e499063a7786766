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
    public enum RegisteredSubtitleFilters
    {
        censor = 1,

        graphicsub2text = 2,

        graphicsub2video = 3,

        sbuffersink = 4,

        show_speaker = 5,

        showspeaker = 6,

        snull = 7,

        strim = 8,

        stripstyles = 9,

        subfeed = 10,

        text2graphicsub = 11,

        textmod = 12,
    }

    public static class RegisteredSubtitleFiltersExtensions
    {
        private static readonly Dictionary<RegisteredSubtitleFilters, Type> Types = new Dictionary<RegisteredSubtitleFilters, Type>
        {
            [RegisteredSubtitleFilters.censor] = typeof(global::Emby.Ffmpeg.Lib.SubtitleFilters.censor),
            [RegisteredSubtitleFilters.graphicsub2text] = typeof(global::Emby.Ffmpeg.Lib.SubtitleFilters.graphicsub2text),
            [RegisteredSubtitleFilters.graphicsub2video] = typeof(global::Emby.Ffmpeg.Lib.SubtitleFilters.graphicsub2video),
            [RegisteredSubtitleFilters.sbuffersink] = typeof(global::Emby.Ffmpeg.Lib.SubtitleFilters.sbuffersink),
            [RegisteredSubtitleFilters.show_speaker] = typeof(global::Emby.Ffmpeg.Lib.SubtitleFilters.show_speaker),
            [RegisteredSubtitleFilters.showspeaker] = typeof(global::Emby.Ffmpeg.Lib.SubtitleFilters.showspeaker),
            [RegisteredSubtitleFilters.snull] = typeof(global::Emby.Ffmpeg.Lib.SubtitleFilters.snull),
            [RegisteredSubtitleFilters.strim] = typeof(global::Emby.Ffmpeg.Lib.SubtitleFilters.strim),
            [RegisteredSubtitleFilters.stripstyles] = typeof(global::Emby.Ffmpeg.Lib.SubtitleFilters.stripstyles),
            [RegisteredSubtitleFilters.subfeed] = typeof(global::Emby.Ffmpeg.Lib.SubtitleFilters.subfeed),
            [RegisteredSubtitleFilters.text2graphicsub] = typeof(global::Emby.Ffmpeg.Lib.SubtitleFilters.text2graphicsub),
            [RegisteredSubtitleFilters.textmod] = typeof(global::Emby.Ffmpeg.Lib.SubtitleFilters.textmod),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredSubtitleFilters value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
