/*
 * Declares an audio decoder whose every instance sends the same constant key, description,
 * capability flags and format arrays to AudioDecoderBase, together with one shared static option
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
public sealed class adpcm_sbpro_2 : AudioDecoderBase
{
    private const string ConstKey = "adpcm_sbpro_2";
    private const string ConstDescription = "ADPCM Sound Blaster Pro 2-bit";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly SampleRates[] ConstSampleRates = [];
    /// <summary>
    /// Only interleaved S16 is offered; no sample rates or channel layouts are listed.
    /// </summary>
    private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16];
    private static readonly ChannelLayouts[] ConstChannelLayouts = [];

    public adpcm_sbpro_2() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps,
        ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
    {
    }

    /// <summary>
    /// This collection is created once at static initialization and is already set before the
    /// constructor passes it, so all instances share one object.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new();
}
