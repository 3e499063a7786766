/*
 * Declares the RealText subtitle decoder, which has no options. Every instance passes the same
 * empty OptionDefinitions collection to SubtitleDecoderBase, together with the key, the
 * description and empty general and threading capability flags.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using System;

namespace Emby.Ffmpeg.Lib.SubtitleDecoders
{
    [Serializable]
    public sealed class realtext: SubtitleDecoderBase
    {
        private const string ConstKey = "realtext";
        private const string ConstDescription = "RealText subtitle";
        private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
        private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

        public realtext()
            : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; } = new();
    }
}
