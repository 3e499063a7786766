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
///     This class (QPEG) does not have any defined Private class Options. Derived FFMpeg private options are available instead.
///--
///0.7.0
///qpeg-069 [local]
///Q-team QPEG decoder
///video decoder
///general capabilities: 
///ThreadCap: 
///--
///9.0.0
///qpeg-073 [local]
///Q-team QPEG decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///property flags: PROP_LOSSLESS
///general capabilities: DR1
///supported pixel formats: rgb24 yuv410p
///
/// </summary>
[Serializable]
public sealed class qpeg : VideoDecoderBase
{
    /// <summary>
    /// Passed to the base as the decoder key; it must stay exactly "qpeg".
    /// </summary>
    private const string ConstKey = "qpeg";
    private const string ConstDescription = "Q-team QPEG";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    /// <summary>
    /// No threading mode is declared, in line with general caps that carry only Dr1.
    /// </summary>
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly HardwareDevice[] ConstHwDevices = { };
    private static readonly PixelFormat[] ConstPixelFormats = { };

    public qpeg() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    /// <summary>
    /// Empty collection: qpeg defines no private options.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
}
}
