/*
 * Declares version 2 of the Flash Screen Video encoder with the same shape as flashsv: constants
 * for key, description and capabilities, an empty hardware list and the single bgr24 pixel format.
 * The constructor forwards all of these to VideoEncoderBase.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders;

[Serializable]
public sealed class flashsv2 : VideoEncoderBase
{
    private const string ConstKey = "flashsv2";
    private const string ConstDescription = "Flash Screen Video Version 2";
    private static readonly HardwareDevice[] ConstHwDevices = [ ];
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.None;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly PixelFormat[] ConstPixelFormats = [
            new PixelFormat(ColorFormats.bgr24, Endian.LittleEndian)
    ];

    /// <summary>
    /// The argument order must match the VideoEncoderBase constructor's parameters, and every
    /// instance receives the same static arrays and option collection.
    /// </summary>
    public flashsv2() : base(
        ConstKey,
        ConstDescription,
        ConstGeneralCaps,
        ConstThreadingCaps,
        ConstHwDevices,
        ConstPixelFormats,
        OptionDefinitions)
    { }
}
