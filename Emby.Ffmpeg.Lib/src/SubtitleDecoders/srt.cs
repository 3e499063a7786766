/*
 * Declares the SubRip subtitle decoder, which takes no options. Every instance hands
 * SubtitleDecoderBase the same empty OptionDefinitions collection, along with its key, description
 * and empty capability flags.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using System;

namespace Emby.Ffmpeg.Lib.SubtitleDecoders;
[Serializable]
public sealed class srt : SubtitleDecoderBase
{
    private const string ConstKey = "srt";
    private const string ConstDescription = "SubRip subtitle";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

    public srt()
        : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, OptionDefinitions)
    {
    }

    public static OptionDefCollection OptionDefinitions { get; } = new();
}
