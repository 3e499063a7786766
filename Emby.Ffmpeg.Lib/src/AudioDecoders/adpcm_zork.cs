/*
 * Declares an audio decoder with no logic of its own, whose constructor forwards constant metadata
 * and the shared static options to AudioDecoderBase, so instances are interchangeable.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Extensions;

namespace Emby.Ffmpeg.Lib.AudioDecoders;

[Serializable]
public sealed class adpcm_zork : AudioDecoderBase
{
    private const string ConstKey = "adpcm_zork";
    private const string ConstDescription = "ADPCM Zork";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly SampleRates[] ConstSampleRates = [];
    /// <summary>
    /// Interleaved S16 is the only listed format; the rate and layout arrays stay empty.
    /// </summary>
    private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16];
    private static readonly ChannelLayouts[] ConstChannelLayouts = [];

    public adpcm_zork() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps,
        ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
    {
    }

    /// <summary>
    /// Static initialization sets this before the first constructor call, so the base never gets
    /// null, and every instance shares it.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new();
}
