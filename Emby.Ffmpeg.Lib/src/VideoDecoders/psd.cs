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
///     This class (PSD) does not have any defined Private class Options. Derived FFMpeg private options are available instead.
///--
///6.1.2
///psd-048 [potential]
///PSD image decoder
///video decoder
///--
///8.0.0
///psd-056 [local]
///PSD (Photoshop) image decoder
///video decoder
///general capabilities: 
///--
///11.0.0
///psd-078 [local]
///PSD (Photoshop) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///general capabilities: DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 3
///supported pixel formats: rgb24 rgb48be rgba gray8 gray16be ya8 ya16be rgba64be
///--
///11.1.0
///psd-082 [local]
///PSD (Photoshop) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///general capabilities: DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 3
///supported pixel formats: rgb24 rgb48be rgba gray8 gray16be ya8 ya16be rgba64be
///
/// </summary>
[Serializable]
public sealed class psd : VideoDecoderBase
{
    /// <summary>
    /// Passed to the base as the decoder key; it must stay exactly "psd".
    /// </summary>
    private const string ConstKey = "psd";
    private const string ConstDescription = "Photoshop PSD file";
    /// <summary>
    /// FrameThreads is paired with ThreadingCaps.Frame on the next line, so change the two
    /// together.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.FrameThreads;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
    private static readonly HardwareDevice[] ConstHwDevices = { };
    /// <summary>
    /// Left empty, so this class declares no pixel formats to the base. Being static, it is shared
    /// by every psd instance.
    /// </summary>
    private static readonly PixelFormat[] ConstPixelFormats = { };

    public psd() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    /// <summary>
    /// Set before the first constructor call, so the base always receives a non-null, empty
    /// collection.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
}
}
