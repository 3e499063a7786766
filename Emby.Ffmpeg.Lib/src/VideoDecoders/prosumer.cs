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
///     This class (PROSUMER) does not have any defined Private class Options. Derived FFMpeg private options are available instead.
///--
///2.0.3
///prosumer-074 [potential]
///Brooktree ProSumer Video
///video decoder
///capabilities: DR1
///preferred pixel format: yuv422p
///
/// </summary>
[Serializable]
public sealed class prosumer : VideoDecoderBase
{
    /// <summary>
    /// Passed to the base as the decoder key; it must stay exactly "prosumer".
    /// </summary>
    private const string ConstKey = "prosumer";
    private const string ConstDescription = "Brooktree ProSumer Video";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    /// <summary>
    /// No threading mode is declared, in line with general caps that carry only Dr1.
    /// </summary>
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly HardwareDevice[] ConstHwDevices = { };
    private static readonly PixelFormat[] ConstPixelFormats = { };

    /// <summary>
    /// All arguments are constants or shared statics, so every instance describes the same decoder.
    /// </summary>
    public prosumer() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
}
}
