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
///     This class (PGMYUV) does not have any defined Private class Options. Derived FFMpeg private options are available instead.
///--
///0.11.0
///pgmyuv-050 [local]
///PGMYUV (Portable GrayMap YUV) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///property flags: PROP_INTRA_ONLY
///general capabilities: CODEC_CAP_DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 0
///supported pixel formats: yuv444p, gray
///
/// </summary>
[Serializable]
public sealed class pgmyuv : VideoDecoderBase
{
    /// <summary>
    /// Passed to the base as the decoder key; it must stay exactly "pgmyuv".
    /// </summary>
    private const string ConstKey = "pgmyuv";
    private const string ConstDescription = "PGMYUV (Portable GrayMap YUV) image";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    /// <summary>
    /// No threading mode is declared, in line with general caps that carry only Dr1.
    /// </summary>
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly HardwareDevice[] ConstHwDevices = { };
    private static readonly PixelFormat[] ConstPixelFormats = { };

    public pgmyuv() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    /// <summary>
    /// Set by the static initializer before any constructor runs, so the base always receives a
    /// non-null, empty collection.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
}
}
