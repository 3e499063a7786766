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
///     This class (PGM) does not have any defined Private class Options. Derived FFMpeg private options are available instead.
///--
///0.9.0
///pgm-032 [local]
///PGM (Portable GrayMap) image decoder
///video decoder
///General capabilities: 
///ThreadCap: 
///Supported pixel formats: gray16be rgb48be gray gbrp
///--
///10.0.0
///pgm-039 [local]
///PGM (Portable GrayMap) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///property flags: PROP_INTRA_ONLY
///general capabilities: CODEC_CAP_DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 0
///supported pixel formats: gray16be rgb48be gray
///--
///11.0.0
///pgm-046 [local]
///PGM (Portable GrayMap) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///property flags: PROP_INTRA_ONLY
///general capabilities: DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 0
///supported pixel formats: gray16be rgb48be gray
///--
///11.1.0
///pgm-050 [local]
///PGM (Portable GrayMap) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///property flags: PROP_INTRA_ONLY
///general capabilities: DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 0
///supported pixel formats: gray16be rgb48be gray
///
/// </summary>
[Serializable]
public sealed class pgm : VideoDecoderBase
{
    /// <summary>
    /// Passed to the base as the decoder key, so it must stay exactly "pgm". The class name spells
    /// the same key.
    /// </summary>
    private const string ConstKey = "pgm";
    private const string ConstDescription = "PGM (Portable GrayMap) image";
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;
    /// <summary>
    /// No threading mode is declared. This matches the general caps, which hold Dr1 alone and no
    /// FrameThreads.
    /// </summary>
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    /// <summary>
    /// Both arrays are empty and static, so one instance of each is shared by every pgm object.
    /// </summary>
    private static readonly HardwareDevice[] ConstHwDevices = { };
    private static readonly PixelFormat[] ConstPixelFormats = { };

    /// <summary>
    /// Static property initializers run before the first instance constructor, so OptionDefinitions
    /// is already set, and empty, when it reaches the base.
    /// </summary>
    public pgm() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    /// <summary>
    /// Empty collection: this decoder defines no private options of its own.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
}
}
