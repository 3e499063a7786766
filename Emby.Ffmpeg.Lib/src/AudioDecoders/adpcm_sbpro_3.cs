/*
 * Declares an audio decoder that has no instance logic of its own: its constructor forwards fixed
 * metadata and the shared static option collection to AudioDecoderBase, so instances are
 * interchangeable.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Extensions;

namespace Emby.Ffmpeg.Lib.AudioDecoders;

[Serializable]
public sealed class adpcm_sbpro_3 : AudioDecoderBase
{
    private const string ConstKey = "adpcm_sbpro_3";
    private const string ConstDescription = "ADPCM Sound Blaster Pro 2.6-bit";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly SampleRates[] ConstSampleRates = [];
    /// <summary>
    /// A single interleaved S16 format is listed, while the rate and layout arrays remain empty.
    /// </summary>
    private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16];
    private static readonly ChannelLayouts[] ConstChannelLayouts = [];

    public adpcm_sbpro_3() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps,
        ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
    {
    }

    /// <summary>
    /// Because static initialization precedes any constructor call, this empty collection exists
    /// when it is passed to the base, and all instances share it.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new();
}
