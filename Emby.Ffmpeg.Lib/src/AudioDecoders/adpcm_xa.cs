/*
 * Declares an audio decoder whose instances are identical, each forwarding the same constant key,
 * description, capabilities and format lists to AudioDecoderBase with the shared static options.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Extensions;

namespace Emby.Ffmpeg.Lib.AudioDecoders;

[Serializable]
public sealed class adpcm_xa : AudioDecoderBase
{
    private const string ConstKey = "adpcm_xa";
    private const string ConstDescription = "ADPCM CDROM XA";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly SampleRates[] ConstSampleRates = [];
    /// <summary>
    /// Only planar S16P is offered; rates and layouts are empty arrays.
    /// </summary>
    private static readonly SampleFormats[] ConstSampleFormats = [SampleFormats.S16P];
    private static readonly ChannelLayouts[] ConstChannelLayouts = [];

    public adpcm_xa() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps,
        ConstSampleRates, ConstSampleFormats, ConstChannelLayouts, OptionDefinitions)
    {
    }

    /// <summary>
    /// Because static members initialize first, this collection exists before the constructor
    /// passes it, and every instance passes the same object.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new();
}
