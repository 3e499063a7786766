/*
 * Declares the Flash Screen Video encoder as a fixed set of constants that its parameterless
 * constructor passes to VideoEncoderBase. It accepts the single pixel format bgr24 and lists no
 * hardware devices, threading capabilities or general capabilities.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders;

[Serializable]
public sealed class flashsv : VideoEncoderBase
{
    private const string ConstKey = "flashsv";
    private const string ConstDescription = "Flash Screen Video";
    private static readonly HardwareDevice[] ConstHwDevices = [ ];
    /// <summary>
    /// This collection is static, so every flashsv instance shares it; it starts empty.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly PixelFormat[] ConstPixelFormats = [
            new PixelFormat(ColorFormats.bgr24, Endian.LittleEndian)
    ];

    public flashsv() : base(
        ConstKey,
        ConstDescription,
        ConstGeneralCaps,
        ConstThreadingCaps,
        ConstHwDevices,
        ConstPixelFormats,
        OptionDefinitions)
    { }
}
