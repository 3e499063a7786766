/*
 * Describes the FITS video encoder as fixed data: a key, a description, capability flags, an empty
 * hardware-device list, an empty option collection and six accepted pixel formats. The
 * parameterless constructor hands all of these to VideoEncoderBase. Nothing is computed, so each
 * instance carries the same static values.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders;

[Serializable]
public sealed class FitsEncoder : VideoEncoderBase
{
    private const string ConstKey = "fits";
    private const string ConstDescription = "Flexible Image Transport System";
    private static readonly HardwareDevice[] ConstHwDevices = [ ];
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    /// <summary>
    /// Marked Experimental, unlike the two Flash Screen Video encoders, which use GeneralCaps.None.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.Experimental;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    /// <summary>
    /// The 16-bit variants are paired with big-endian byte order and the remaining formats with
    /// little-endian.
    /// </summary>
    private static readonly PixelFormat[] ConstPixelFormats = [
            new PixelFormat(ColorFormats.gbrap16, Endian.BigEndian),
            new PixelFormat(ColorFormats.gbrp16, Endian.BigEndian),
            new PixelFormat(ColorFormats.gbrp, Endian.LittleEndian),
            new PixelFormat(ColorFormats.gbrap, Endian.LittleEndian),
            new PixelFormat(ColorFormats.gray16, Endian.BigEndian),
            new PixelFormat(ColorFormats.gray, Endian.LittleEndian)
    ];

    public FitsEncoder() : base(
        ConstKey,
        ConstDescription,
        ConstGeneralCaps,
        ConstThreadingCaps,
        ConstHwDevices,
        ConstPixelFormats,
        OptionDefinitions)
    { }
}
