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
///     This class (QTRLE) does not have any defined Private class Options. Derived FFMpeg private options are available instead.
///--
///0.9.0
///qtrle-064 [local]
///QuickTime Animation (RLE) video decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///general capabilities: 
///ThreadCap: 
///supported pixel formats: pal8 rgb32 rgb24
///--
///5.0.0
///qtrle-086 [local]
///QuickTime Animation (RLE) video decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///general capabilities: CODEC_CAP_DR1
///supported pixel formats: pal8 rgb32 rgb24
///--
///10.0.0
///qtrle-120 [local]
///QuickTime Animation (RLE) video decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///general capabilities: CODEC_CAP_DR1
///supported pixel formats: pal8 rgb32 rgb24
///--
///11.1.0
///qtrle-134 [local]
///QuickTime Animation (RLE) video decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///general capabilities: CODEC_CAP_DR1
///supported pixel formats: pal8 rgb32 rgb24
///
/// </summary>
[Serializable]
public sealed class qtrle : VideoDecoderBase
{
    /// <summary>
    /// Passed to the base as the decoder key; it must stay exactly "qtrle".
    /// </summary>
    private const string ConstKey = "qtrle";
    private const string ConstDescription = "QuickTime Animation (RLE) video";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    /// <summary>
    /// None, so no threading mode is declared. This matches the general caps, which hold Dr1
    /// without FrameThreads.
    /// </summary>
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly HardwareDevice[] ConstHwDevices = { };
    /// <summary>
    /// Left empty, so this class declares no pixel formats to the base. Being static, it is shared
    /// by every qtrle instance.
    /// </summary>
    private static readonly PixelFormat[] ConstPixelFormats = { };

    public qtrle() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    /// <summary>
    /// Set before the first constructor call, so the base always receives a non-null, empty
    /// collection.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
}
}
