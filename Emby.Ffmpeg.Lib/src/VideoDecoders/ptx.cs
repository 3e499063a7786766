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
///     This class (PTX) does not have any defined Private class Options. Derived FFMpeg private options are available instead.
///--
///5.1.5
///ptx-057 [potential]
///V.Flash PTX image decoder
///video decoder
///capabilities: DR1
///supported pixel formats: bgra
///
/// </summary>
[Serializable]
public sealed class ptx : VideoDecoderBase
{
    /// <summary>
    /// Passed to the base as the decoder key; it must stay exactly "ptx".
    /// </summary>
    private const string ConstKey = "ptx";
    private const string ConstDescription = "V.Flash PTX image";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    /// <summary>
    /// No threading mode is declared, in line with general caps that carry only Dr1.
    /// </summary>
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly HardwareDevice[] ConstHwDevices = { };
    private static readonly PixelFormat[] ConstPixelFormats = { };

    public ptx() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    /// <summary>
    /// Empty collection: ptx defines no private options.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
}
}
