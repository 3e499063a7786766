/*
 * Declares an audio decoder whose constructor takes no input and passes fixed metadata and the
 * shared static option collection to AudioDecoderBase, so all instances describe the same decoder.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Extensions;

namespace Emby.Ffmpeg.Lib.AudioDecoders;

[Serializable]
public sealed class adpcm_vima : AudioDecoderBase
{
    private const string ConstKey = "adpcm_vima";
    private const string ConstDescription = "LucasArts VIMA audio";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.None | GeneralCaps.DR1;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly SampleRates[] ConstSampleRates = [];
    /// <summary>
    /// No sample formats are listed here, so the base receives an empty format array alongside the
    /// empty rate and layout arrays.
    /// </summary>
    private static readonly SampleFormats[] ConstSampleFormats = [];
    private static readonly ChannelLayouts[] ConstChannelLayouts = [];

    public adpcm_vima() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps,
        ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
    {
    }

    /// <summary>
    /// This collection is created during static initialization, before any constructor reads it,
    /// and one object is shared by all instances.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new();
}
