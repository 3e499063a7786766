/*
 * Describes the On2 VP6 Flash decoder with alpha to the decoder base. Unlike vp6 and vp6f, it
 * declares DrawHorizBand alongside DR1 and the Slice threading mode. It lists no hardware devices,
 * pixel formats or options. The constructor forwards these constants.
 */
#nullable enable
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders;

/// <summary>
/// On2 VP6 (Flash version, with alpha channel)
/// </summary>
[Serializable]
public sealed class vp6a : VideoDecoderBase
{
    // There are no AVOptions on this codec so no OptionDefs.

    #region Fields

    private const string ConstKey = "vp6a";
    private const string ConstDescription = "On2 VP6 (Flash version, with alpha channel)";

    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | 
                                                 GeneralCaps.DR1;

    /// <summary>
    /// Slice is the only threading mode here; Frame is not included.
    /// </summary>
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Slice;

    private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] 
    {
    };

    private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = new Media.Model.Types.PixelFormat[] 
    {
    };

    #endregion /Constants

    #region OptionDefinitions

    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion OptionDefinitions

    #region Constructors

    public vp6a() : base(ConstKey, ConstDescription, ConstGeneralCaps,
        ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
    {
    }

    #endregion /Constructors
}
