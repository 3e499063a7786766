/*
 * Declares an audio decoder whose every instance passes the same constant key, description,
 * capability flags and format arrays to AudioDecoderBase, and shares one static option collection.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Extensions;

namespace Emby.Ffmpeg.Lib.AudioDecoders;

[Serializable]
public sealed class adpcm_yamaha : AudioDecoderBase
{
    private const string ConstKey = "adpcm_yamaha";
    private const string ConstDescription = "ADPCM Yamaha";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly SampleRates[] ConstSampleRates = [];
    /// <summary>
    /// A single interleaved S16 format is listed, and no rates or layouts are given.
    /// </summary>
    private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16];
    private static readonly ChannelLayouts[] ConstChannelLayouts = [];

    public adpcm_yamaha() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps,
        ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
    {
    }

    /// <summary>
    /// Built once at static initialization, before any constructor runs, this empty collection is
    /// shared and passed by all instances.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new();
}
