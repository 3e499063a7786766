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
    public enum RegisteredSubtitleDecoders
    {
        ass = 1,

        cc_dec = 2,

        dvbsub = 3,

        dvdsub = 4,

        jacosub = 5,

        libaribb24 = 6,

        libzvbi_teletextdec = 7,

        microdvd = 8,

        mov_text = 9,

        mpl2 = 10,

        pgssub = 11,

        pjs = 12,

        realtext = 13,

        sami = 14,

        srt = 15,
    }

    public static class RegisteredSubtitleDecodersExtensions
    {
        private static readonly Dictionary<RegisteredSubtitleDecoders, Type> Types = new Dictionary<RegisteredSubtitleDecoders, Type>
        {
            [RegisteredSubtitleDecoders.ass] = typeof(global::Emby.Ffmpeg.Lib.SubtitleDecoders.ass),
            [RegisteredSubtitleDecoders.cc_dec] = typeof(global::Emby.Ffmpeg.Lib.SubtitleDecoders.cc_dec),
            [RegisteredSubtitleDecoders.dvbsub] = typeof(global::Emby.Ffmpeg.Lib.SubtitleDecoders.dvbsub),
            [RegisteredSubtitleDecoders.dvdsub] = typeof(global::Emby.Ffmpeg.Lib.SubtitleDecoders.dvdsub),
            [RegisteredSubtitleDecoders.jacosub] = typeof(global::Emby.Ffmpeg.Lib.SubtitleDecoders.jacosub),
            [RegisteredSubtitleDecoders.libaribb24] = typeof(global::Emby.Ffmpeg.Lib.SubtitleDecoders.libaribb24),
            [RegisteredSubtitleDecoders.libzvbi_teletextdec] = typeof(global::Emby.Ffmpeg.Lib.SubtitleDecoders.libzvbi_teletextdec),
            [RegisteredSubtitleDecoders.microdvd] = typeof(global::Emby.Ffmpeg.Lib.SubtitleDecoders.microdvd),
            [RegisteredSubtitleDecoders.mov_text] = typeof(global::Emby.Ffmpeg.Lib.SubtitleDecoders.mov_text),
            [RegisteredSubtitleDecoders.mpl2] = typeof(global::Emby.Ffmpeg.Lib.SubtitleDecoders.mpl2),
            [RegisteredSubtitleDecoders.pgssub] = typeof(global::Emby.Ffmpeg.Lib.SubtitleDecoders.pgssub),
            [RegisteredSubtitleDecoders.pjs] = typeof(global::Emby.Ffmpeg.Lib.SubtitleDecoders.pjs),
            [RegisteredSubtitleDecoders.realtext] = typeof(global::Emby.Ffmpeg.Lib.SubtitleDecoders.realtext),
            [RegisteredSubtitleDecoders.sami] = typeof(global::Emby.Ffmpeg.Lib.SubtitleDecoders.sami),
            [RegisteredSubtitleDecoders.srt] = typeof(global::Emby.Ffmpeg.Lib.SubtitleDecoders.srt),
        };

        /// <summary>
        /// The class of the feature, or null for a value that names none.
        /// </summary>
        public static Type GetFeatureImplementationType(this RegisteredSubtitleDecoders value) => Types.TryGetValue(value, out var type) ? type : null;
    }
}
