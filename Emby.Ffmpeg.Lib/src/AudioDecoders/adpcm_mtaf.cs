/*
 * Declares an audio decoder whose instances are identical, each passing the same constant key,
 * description, capabilities and format lists to AudioDecoderBase along with the shared static
 * options.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Extensions;

namespace Emby.Ffmpeg.Lib.AudioDecoders;

[Serializable]
public sealed class adpcm_mtaf : AudioDecoderBase
{
    private const string ConstKey = "adpcm_mtaf";
    private const string ConstDescription = "ADPCM MTAF";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly SampleRates[] ConstSampleRates = [];
    /// <summary>
    /// Only the planar S16P format is listed; rates and layouts are empty arrays.
    /// </summary>
    private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16P];
    private static readonly ChannelLayouts[] ConstChannelLayouts = [];

    public adpcm_mtaf() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps,
        ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
    {
    }

    /// <summary>
    /// One empty collection, built at static initialization, is shared by all instances and is
    /// already set when the constructor reads it.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new();
}
