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
///     This class (PNG) does not have any defined Private class Options. Derived FFMpeg private options are available instead.
///--
///0.6.0
///png-018 [potential]
///PNG image
///video decoder
///general capabilities: 
///ThreadCap: Frame
///--
///11.0.0
///png-046 [local]
///PNG (Portable Network Graphics) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///general capabilities: CODEC_CAP_DR1
///supported pixel formats: pal8 rgba rgb24 ya8 ya16be rya8 rya16be rgb48be gray ya16be gray16be
///---
///Frame-threading supported
///--
///11.1.0
///png-050 [local]
///PNG (Portable Network Graphics) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///general capabilities: CODEC_CAP_DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 0
///supported pixel formats: pal8 rgba rgb24 ya8 ya16be rya8 rya16be rgb48be gray ya16be gray16be
///
/// </summary>
[Serializable]
public sealed class png : VideoDecoderBase
{
    /// <summary>
    /// Passed to the base as the decoder key; it must stay exactly "png".
    /// </summary>
    private const string ConstKey = "png";
    private const string ConstDescription = "PNG (Portable Network Graphics) image";
    /// <summary>
    /// FrameThreads is paired with ThreadingCaps.Frame on the next line, so change the two
    /// together.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.FrameThreads;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
    private static readonly HardwareDevice[] ConstHwDevices = { };
    private static readonly PixelFormat[] ConstPixelFormats = { };

    /// <summary>
    /// Static initializers have run before this constructor, so OptionDefinitions is non-null,
    /// though empty.
    /// </summary>
    public png() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    /// <summary>
    /// Empty collection: png defines no private options of its own.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
}
}
