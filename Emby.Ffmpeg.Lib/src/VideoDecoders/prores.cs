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
///     This class (PRORES) does not have any defined Private class Options. Derived FFMpeg private options are available instead.
///--
///2.0.3
///prores-024 [killed, pro; prores-184 [pc; prores-190 [potential, univ]
///Apple ProRes
///video decoder
///capabilities: DR1 SLICE_THREADS
///slice multithreading supported
///preferred pixel format: yuv422p
///--
///7.0.0
///prores-103 [local]
///Apple ProRes (iCodec Pro) decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///general capabilities: CODEC_CAP_DR1 CODEC_CAP_SLICE_THREADS 
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 3
///--
///11.0.0
///prores-160 [local]
///Apple ProRes (iCodec Pro) decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///general capabilities: DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 3
///supported pixel formats: yuv422p10le yuva444p10le yuv444p10le
///--
///11.1.0
///prores-168 [local]
///Apple ProRes (iCodec Pro) decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///general capabilities: DR1
///two levels of multithreading supported, slice-level and frame-level multithreading
///max threads: 3
///supported pixel formats: yuv422p10le yuva444p10le yuv444p10le
///
/// </summary>
[Serializable]
public sealed class prores : VideoDecoderBase
{
    /// <summary>
    /// Passed to the base as the decoder key; it must stay exactly "prores".
    /// </summary>
    private const string ConstKey = "prores";
    private const string ConstDescription = "Apple ProRes (iCodec Pro)";
    /// <summary>
    /// Frame threading shows here as FrameThreads and again as ThreadingCaps.Frame on the next
    /// line.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.FrameThreads;
    /// <summary>
    /// This is the only decoder in this set that declares both Slice and Frame. The values combine
    /// as flags, so each mode can be tested on its own.
    /// </summary>
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice | ThreadingCaps.Frame;
    private static readonly HardwareDevice[] ConstHwDevices = { };
    private static readonly PixelFormat[] ConstPixelFormats = { };

    public prores() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    /// <summary>
    /// Empty collection: prores defines no private options of its own.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
}
}
