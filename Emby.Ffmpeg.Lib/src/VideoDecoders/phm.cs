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
///     This class (PHM) does not have any defined Private class Options. Derived FFMpeg private options are available instead.
///--
///6.1.3
///phm-057 [potential]
///PHM (Portable HalfFloatMap) image decoder
///Decoder phm is not supported.
///--
///7.0.0
///phm-058 [potential]
///PHM (Portable HalfFloatMap) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///property flags: PROP_INTRA_ONLY
///general capabilities: CODEC_CAP_DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 0
///supported pixel formats: gray16be, rgb48be
///--
///7.1.3
///phm-059 [local]
///PHM (Portable HalfFloatMap) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///property flags: PROP_INTRA_ONLY
///general capabilities: CODEC_CAP_DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 0
///supported pixel formats: gray16be, rgb48be
///--
///7.1.4
///phm-060 [local]
///PHM (Portable HalfFloatMap) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///property flags: PROP_INTRA_ONLY
///general capabilities: CODEC_CAP_DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 0
///supported pixel formats: gray16le rgb48le gray16be rgb48be
///--
///9.0.0
///phm-063 [local]
///PHM (Portable HalfFloatMap) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///property flags: PROP_INTRA_ONLY
///general capabilities: CODEC_CAP_DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 0
///supported pixel formats: gray16le rgb48le gray16be rgb48be
///
/// </summary>
[Serializable]
public sealed class phm : VideoDecoderBase
{
    /// <summary>
    /// Passed to the base as the decoder key; it must stay exactly "phm".
    /// </summary>
    private const string ConstKey = "phm";
    private const string ConstDescription = "PHM (Portable HalfFloatMap) image";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    /// <summary>
    /// None, so neither slice nor frame threading is declared. GeneralCaps stays Dr1 without
    /// FrameThreads to match.
    /// </summary>
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly HardwareDevice[] ConstHwDevices = { };
    /// <summary>
    /// Left empty, so this class declares no pixel formats to the base.
    /// </summary>
    private static readonly PixelFormat[] ConstPixelFormats = { };

    /// <summary>
    /// This depends on OptionDefinitions being set first. The static property initializer does that
    /// before any instance exists.
    /// </summary>
    public phm() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    /// <summary>
    /// Empty collection: no private options are defined for phm.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
}
}
