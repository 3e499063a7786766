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
///     This class (PIXLET) does not have any defined Private class Options. Derived FFMpeg private options are available instead.
///--
///3.4.6
///pixlet-042 [potential]
///Apple Pixlet decoder
///video decoder
///--
///5.0.0
///pixlet-055 [local]
///Apple Pixlet decoder
///video decoder
///general capabilities: CODEC_CAP_DR1 CODEC_CAP_SLICE_THREADS 
///slice multithreading supported
///--
///10.0.0
///pixlet-086 [local]
///Apple Pixlet decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///general capabilities: CODEC_CAP_DR1 CODEC_CAP_SLICE_THREADS 
///slice multithreading supported
///--
///11.0.0
///pixlet-097 [local]
///Apple Pixlet decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///general capabilities: CODEC_CAP_DR1 CODEC_CAP_SLICE_THREADS 
///slice multithreading supported
///--
///11.1.0
///pixlet-103 [local]
///Apple Pixlet decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///general capabilities: CODEC_CAP_DR1 CODEC_CAP_SLICE_THREADS 
///slice multithreading supported
///
/// </summary>
[Serializable]
public sealed class pixlet : VideoDecoderBase
{
    /// <summary>
    /// Passed to the base as the decoder key; it must stay exactly "pixlet".
    /// </summary>
    private const string ConstKey = "pixlet";
    private const string ConstDescription = "Apple Pixlet";
    /// <summary>
    /// FrameThreads is declared together with ThreadingCaps.Frame on the next line, so change the
    /// two together.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.FrameThreads;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
    private static readonly HardwareDevice[] ConstHwDevices = { };
    /// <summary>
    /// Left empty, so this class declares no pixel formats to the base. Being static, it is shared
    /// by every instance.
    /// </summary>
    private static readonly PixelFormat[] ConstPixelFormats = { };

    public pixlet() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    /// <summary>
    /// Empty collection: pixlet defines no private options of its own.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
}
}
