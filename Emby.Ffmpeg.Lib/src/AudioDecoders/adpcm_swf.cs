/*
 * Declares an audio decoder whose instances all pass the same constant key, description, flags and
 * format arrays to AudioDecoderBase, along with one shared static option collection.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Extensions;

namespace Emby.Ffmpeg.Lib.AudioDecoders;

[Serializable]
public sealed class adpcm_swf : AudioDecoderBase
{
    private const string ConstKey = "adpcm_swf";
    private const string ConstDescription = "ADPCM Shockwave Flash";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly SampleRates[] ConstSampleRates = [];
    /// <summary>
    /// Only S16 is offered as a sample format; rates and layouts stay empty.
    /// </summary>
    private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16];
    private static readonly ChannelLayouts[] ConstChannelLayouts = [];

    public adpcm_swf() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps,
        ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
    {
    }

    /// <summary>
    /// Static initialization sets this before the first constructor call, so the base never
    /// receives null, and all instances share it.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new();
}
