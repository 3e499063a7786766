/*
 * Declares an audio decoder whose constructor forwards only fixed metadata to AudioDecoderBase, so
 * every instance reports the same key, flags and formats and uses one static option collection.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Extensions;

namespace Emby.Ffmpeg.Lib.AudioDecoders;

[Serializable]
public sealed class adpcm_thp : AudioDecoderBase
{
    private const string ConstKey = "adpcm_thp";
    private const string ConstDescription = "ADPCM Nintendo THP";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly SampleRates[] ConstSampleRates = [];
    /// <summary>
    /// Planar S16P is the sole listed format, with no rates or layouts given.
    /// </summary>
    private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16P];
    private static readonly ChannelLayouts[] ConstChannelLayouts = [];

    public adpcm_thp() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps,
        ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
    {
    }

    /// <summary>
    /// This collection is created once, before any constructor runs, and the same object is handed
    /// to the base by every instance.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new();
}
