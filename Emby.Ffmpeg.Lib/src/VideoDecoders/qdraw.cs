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
///     This class (QDRAW) does not have any defined Private class Options. Derived FFMpeg private options are available instead.
///--
///0.6.0
///qdraw-110 [local]
///QuickDraw decoder
///video decoder
///general capabilities: 
///--
///5.0.0
///qdraw-128 [local]
///Apple QuickDraw decoder
///video decoder
///general capabilities: CODEC_CAP_DR1
///--
///11.1.0
///qdraw-161 [local]
///Apple QuickDraw decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///general capabilities: CODEC_CAP_DR1
///supported pixel formats: pal8
///
/// </summary>
[Serializable]
public sealed class qdraw : VideoDecoderBase
{
    /// <summary>
    /// Passed to the base as the decoder key; it must stay exactly "qdraw".
    /// </summary>
    private const string ConstKey = "qdraw";
    private const string ConstDescription = "Apple QuickDraw";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    /// <summary>
    /// None, with no FrameThreads in the general caps above to match.
    /// </summary>
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly HardwareDevice[] ConstHwDevices = { };
    private static readonly PixelFormat[] ConstPixelFormats = { };

    /// <summary>
    /// All arguments are constants or shared statics, so every qdraw instance describes the same
    /// decoder.
    /// </summary>
    public qdraw() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
}
}
