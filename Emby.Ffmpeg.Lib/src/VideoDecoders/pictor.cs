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
///     This class (PICTOR) does not have any defined Private class Options. Derived FFMpeg private options are available instead.
///--
///0.8.0
///pictor-024 [potential]
///Pictor/PC Paint decoder
///video decoder
///general capabilities: 
///ThreadCap: 
///--
///11.0.0
///pictor-046 [local]
///Pictor/PC Paint decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///general capabilities: CODEC_CAP_DR1
///supported pixel formats: bgr24
///
/// </summary>
[Serializable]
public sealed class pictor : VideoDecoderBase
{
    /// <summary>
    /// Passed to the base as the decoder key; it must stay exactly "pictor".
    /// </summary>
    private const string ConstKey = "pictor";
    private const string ConstDescription = "Pictor/PC Paint";
    /// <summary>
    /// Dr1 only, with no FrameThreads, in line with ThreadingCaps.None below.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly HardwareDevice[] ConstHwDevices = { };
    private static readonly PixelFormat[] ConstPixelFormats = { };

    /// <summary>
    /// All values passed are constants or shared statics, so every pictor instance describes the
    /// same decoder.
    /// </summary>
    public pictor() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
}
}
