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
///     This class (QOI) does not have any defined Private class Options. Derived FFMpeg private options are available instead.
///--
///5.2.9
///qoi-056 [killed, cpro; qoi-101 [erc, sw1; qoi-175 [potential, univ]
///QOI (Quite OK Image) image
///video decoder
///capabilities: DR1 FRAME_THREADS
///preferred pixel format: abgr
///supported pixel formats: gray abgr bgr0
///--
///7.1.3
///qoi-060 [local]
///QOI (Quite OK Image) image decoder
///video decoder
///codec flags: CODEC_FLAG_COPY_OPAQUE CODEC_FLAG_DR1
///property flags: PROP_INTRA_ONLY
///general capabilities: CODEC_CAP_DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 0
///supported pixel formats: abgr gray bgr0
///--
///9.0.0
///qoi-065 [local]
///QOI (Quite OK Image format) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///property flags: PROP_INTRA_ONLY
///general capabilities: CODEC_CAP_DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 0
///supported pixel formats: abgr gray bgr0
///--
///10.0.0
///qoi-071 [local]
///QOI (Quite OK Image format) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///property flags: PROP_INTRA_ONLY
///general capabilities: CODEC_CAP_DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 0
///supported pixel formats: abgr gray bgr0
///--
///11.0.0
///qoi-078 [local]
///QOI (Quite OK Image format) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///property flags: PROP_INTRA_ONLY
///general capabilities: CODEC_CAP_DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 0
///supported pixel formats: abgr gray bgr0
///--
///11.1.0
///qoi-082 [local]
///QOI (Quite OK Image format) image decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///property flags: PROP_INTRA_ONLY
///general capabilities: CODEC_CAP_DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 0
///supported pixel formats: abgr gray bgr0
///
/// </summary>
[Serializable]
public sealed class qoi : VideoDecoderBase
{
    /// <summary>
    /// Passed to the base as the decoder key; it must stay exactly "qoi".
    /// </summary>
    private const string ConstKey = "qoi";
    private const string ConstDescription = "QOI (Quite OK Image format) image";
    /// <summary>
    /// Dr1 together with FrameThreads. FrameThreads is paired with ThreadingCaps.Frame on the next
    /// line, so change the two together.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.FrameThreads;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
    private static readonly HardwareDevice[] ConstHwDevices = { };
    /// <summary>
    /// Left empty, so this class declares no pixel formats to the base. Like the hardware device
    /// array above, it is static and shared by every qoi instance.
    /// </summary>
    private static readonly PixelFormat[] ConstPixelFormats = { };

    /// <summary>
    /// Static initializers run before this constructor, so OptionDefinitions is already set, and
    /// empty, when it reaches the base.
    /// </summary>
    public qoi() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    /// <summary>
    /// Empty collection: qoi defines no private options of its own.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
}
}
