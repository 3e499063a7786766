/*
 * Declares an audio decoder whose every instance passes identical constant metadata to
 * AudioDecoderBase: key, description, capability flags, format lists and the shared static option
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
public sealed class adpcm_thp_le : AudioDecoderBase
{
    private const string ConstKey = "adpcm_thp_le";
    private const string ConstDescription = "ADPCM Nintendo THP (little-endian)";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly SampleRates[] ConstSampleRates = [];
    /// <summary>
    /// The only format listed is planar S16P, and the rate and layout arrays are left empty.
    /// </summary>
    private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16P];
    private static readonly ChannelLayouts[] ConstChannelLayouts = [];

    public adpcm_thp_le() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps,
        ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
    {
    }

    /// <summary>
    /// Static initialization completes before the first constructor call, so this shared empty
    /// collection is already set when it is passed to the base.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new();
}
