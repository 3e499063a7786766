using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
/// <summary>
/// Option Definitions:
///     
///     This class (PGX) does not have any defined Private class Options. Derived FFMpeg private options are available instead.
/// </summary>
[Serializable]
public sealed class pgx : VideoDecoderBase
{
    /// <summary>
    /// Passed to the base as the decoder key; it must stay exactly "pgx".
    /// </summary>
    private const string ConstKey = "pgx";
    private const string ConstDescription = "PGX (JPEG2000 Test Format)";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly HardwareDevice[] ConstHwDevices = { };
    private static readonly PixelFormat[] ConstPixelFormats = { };

    /// <summary>
    /// Every argument is a constant or a static member, so all pgx instances describe the same
    /// decoder.
    /// </summary>
    public pgx() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
}
}
