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
///     This class (PPM) does not have any defined Private class Options. Derived FFMpeg private options are available instead.
///--
///6.1.3
///ppm-057 [potential]
///PPM (Portable PixelMap) image decoder
///video decoder
///--
///7.0.0
///ppm-058 [potential]
///PPM (Portable PixelMap) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///property flags: PROP_INTRA_ONLY
///general capabilities: CODEC_CAP_DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 0
///supported pixel formats: rgb48be rgb24
///--
///7.1.3
///ppm-059 [local]
///PPM (Portable PixelMap) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///property flags: PROP_INTRA_ONLY
///general capabilities: CODEC_CAP_DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 0
///supported pixel formats: rgb48be rgb24
///--
///9.0.0
///ppm-063 [local]
///PPM (Portable PixelMap) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///property flags: PROP_INTRA_ONLY
///general capabilities: CODEC_CAP_DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 0
///supported pixel formats: rgb48be rgb24
///
/// </summary>
[Serializable]
public sealed class ppm : VideoDecoderBase
{
    /// <summary>
    /// Passed to the base as the decoder key; it must stay exactly "ppm".
    /// </summary>
    private const string ConstKey = "ppm";
    private const string ConstDescription = "PPM (Portable PixelMap) image";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    /// <summary>
    /// None, so no threading mode is declared. This matches the general caps, which hold Dr1
    /// without FrameThreads.
    /// </summary>
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly HardwareDevice[] ConstHwDevices = { };
    /// <summary>
    /// Left empty, so this class declares no pixel formats to the base. Being static, it is shared
    /// by every ppm instance.
    /// </summary>
    private static readonly PixelFormat[] ConstPixelFormats = { };

    /// <summary>
    /// OptionDefinitions is set by its static initializer before this runs, so the base receives an
    /// empty collection rather than null.
    /// </summary>
    public ppm() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
}
}
