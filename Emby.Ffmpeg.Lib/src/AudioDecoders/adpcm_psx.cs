/*
 * Declares an audio decoder whose constructor takes no input and forwards fixed metadata to
 * AudioDecoderBase, so every instance carries identical values and the same static option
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
public sealed class adpcm_psx : AudioDecoderBase
{
    private const string ConstKey = "adpcm_psx";
    private const string ConstDescription = "ADPCM Playstation";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly SampleRates[] ConstSampleRates = [];
    /// <summary>
    /// A single format, planar S16P, is listed, and the rate and layout arrays are left empty.
    /// </summary>
    private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16P];
    private static readonly ChannelLayouts[] ConstChannelLayouts = [];

    public adpcm_psx() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps,
        ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
    {
    }

    /// <summary>
    /// Static members initialize before the first instance is built, so the constructor never
    /// passes a null collection here.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new();
}
