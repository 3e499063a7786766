/*
 * Declares an audio decoder whose constructor forwards only constant metadata to AudioDecoderBase,
 * so all instances describe the same key, flags and formats and share one static option
 * collection.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Extensions;

namespace Emby.Ffmpeg.Lib.AudioDecoders;

[Serializable]
public sealed class adpcm_ms : AudioDecoderBase
{
    private const string ConstKey = "adpcm_ms";
    private const string ConstDescription = "ADPCM Microsoft";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly SampleRates[] ConstSampleRates = [];
    /// <summary>
    /// Both S16 and S16P are listed; no sample rates or channel layouts are given.
    /// </summary>
    private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16, SampleFormats.S16P];
    private static readonly ChannelLayouts[] ConstChannelLayouts = [];

    public adpcm_ms() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps,
        ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
    {
    }

    /// <summary>
    /// This is created once during static initialization, before any constructor uses it, and every
    /// instance passes this same object.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new();
}
