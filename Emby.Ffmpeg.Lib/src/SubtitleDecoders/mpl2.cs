/*
 * Declares the mpl2 subtitle decoder, whose constructor passes the base its key, description, no
 * capabilities and a shared definition list.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using System;

namespace Emby.Ffmpeg.Lib.SubtitleDecoders
{
    /// <summary>
    /// No options and no capabilities. The definition list is empty but not null.
    /// </summary>
    [Serializable]
    public sealed class mpl2: SubtitleDecoderBase
    {
        private const string ConstKey = "mpl2";
        private const string ConstDescription = "MPL2 subtitle";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        public mpl2()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, OptionDefinitions)
        {
        }

        /// <summary>
        /// The property initializer sets this before the constructor first reads it, and every
        /// instance gets the same collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new();
    }
}
