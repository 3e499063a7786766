/*
 * Declares the MicroDVD subtitle decoder, which has no options. OptionDefinitions is an empty
 * collection created with the type, and each instance passes it with the key, description and
 * empty capability flags to SubtitleDecoderBase.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using System;

namespace Emby.Ffmpeg.Lib.SubtitleDecoders
{
    [Serializable]
    public sealed class microdvd: SubtitleDecoderBase
    {
        private const string ConstKey = "microdvd";
        private const string ConstDescription = "MicroDVD subtitle";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        public microdvd()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new();
    }
}
