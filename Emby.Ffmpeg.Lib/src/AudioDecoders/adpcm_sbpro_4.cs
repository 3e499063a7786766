/*
 * Declares an audio decoder whose parameterless constructor passes constant key, description,
 * capability and format values to AudioDecoderBase, so each instance holds identical metadata and
 * the same static options.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Extensions;

namespace Emby.Ffmpeg.Lib.AudioDecoders;

[Serializable]
public sealed class adpcm_sbpro_4 : AudioDecoderBase
{
    private const string ConstKey = "adpcm_sbpro_4";
    private const string ConstDescription = "ADPCM Sound Blaster Pro 4-bit";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly SampleRates[] ConstSampleRates = [];
    /// <summary>
    /// Interleaved S16 is the only listed format; rates and layouts are given as empty arrays.
    /// </summary>
    private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16];
    private static readonly ChannelLayouts[] ConstChannelLayouts = [];

    public adpcm_sbpro_4() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps,
        ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
    {
    }

    /// <summary>
    /// A single empty collection is built during static initialization, before any constructor
    /// reads it, and every instance passes that same object.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new();
}
