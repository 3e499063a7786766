/*
 * Declares an audio decoder whose every instance passes the same fixed key, description,
 * capability flags and format lists to AudioDecoderBase, and shares one static option collection.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Extensions;

namespace Emby.Ffmpeg.Lib.AudioDecoders;

[Serializable]
public sealed class adpcm_ima_ws : AudioDecoderBase
{
    private const string ConstKey = "adpcm_ima_ws";
    private const string ConstDescription = "ADPCM IMA Westwood";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly SampleRates[] ConstSampleRates = [];
    /// <summary>
    /// Two sample formats are offered, S16 and S16P, while the rate and layout arrays stay empty.
    /// </summary>
    private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16, SampleFormats.S16P];
    private static readonly ChannelLayouts[] ConstChannelLayouts = [];

    public adpcm_ima_ws() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps,
        ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
    {
    }

    /// <summary>
    /// Static initialization completes before any instance constructor runs, so this collection
    /// already exists when the constructor hands it to the base.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new();
}
