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
    public enum RegisteredSubtitleEncoders
    {
        ass = 1,

        dvbsub = 2,

        dvdsub = 3,

        mov_text = 4,

        srt = 5,

        ssa = 6,

        subrip = 7,

        text = 8,

        ttml = 9,

        webvtt = 10,

        xsub = 11,
    }

    public static class RegisteredSubtitleEncodersExtensions
    {
        private static readonly Dictionary<RegisteredSubtitleEncoders, Type> Types = new Dictionary<RegisteredSubtitleEncoders, Type>
        {
            [RegisteredSubtitleEncoders.ass] = typeof(global::Emby.Ffmpeg.Lib.SubtitleEncoders.ass),
            [RegisteredSubtitleEncoders.dvbsub] = typeof(global::Emby.Ffmpeg.Lib.SubtitleEncoders.dvbsub),
            [RegisteredSubtitleEncoders.dvdsub] = typeof(global::Emby.Ffmpeg.Lib.SubtitleEncoders.dvdsub),
            [RegisteredSubtitleEncoders.mov_text] = typeof(global::Emby.Ffmpeg.Lib.SubtitleEncoders.mov_text),
            [RegisteredSubtitleEncoders.srt] = typeof(global::Emby.Ffmpeg.Lib.SubtitleEncoders.srt),
            [RegisteredSubtitleEncoders.ssa] = typeof(global::Emby.Ffmpeg.Lib.SubtitleEncoders.ssa),
            [RegisteredSubtitleEncoders.subrip] = typeof(global::Emby.Ffmpeg.Lib.SubtitleEncoders.subrip),
            [RegisteredSubtitleEncoders.text] = typeof(global::Emby.Ffmpeg.Lib.SubtitleEncoders.text),
            [RegisteredSubtitleEncoders.ttml] = typeof(global::Emby.Ffmpeg.Lib.SubtitleEncoders.ttml),
            [RegisteredSubtitleEncoders.webvtt] = typeof(global::Emby.Ffmpeg.Lib.SubtitleEncoders.webvtt),
            [RegisteredSubtitleEncoders.xsub] = typeof(global::Emby.Ffmpeg.Lib.SubtitleEncoders.xsub),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredSubtitleEncoders value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
