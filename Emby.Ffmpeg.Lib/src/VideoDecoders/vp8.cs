/*
 * Describes the On2 VP8 software decoder to the decoder base. It declares the DrawHorizBand and
 * DR1 general capabilities, both the Frame and Slice threading modes, and Vdpau as its one
 * hardware device. It lists no pixel formats and no options. The constructor only forwards these
 * constants.
 */
#nullable enable
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders;

/// <summary>
/// On2 VP8
/// </summary>
[Serializable]
public sealed class vp8 : VideoDecoderBase
{
    // There are no AVOptions on this codec so no OptionDefs.

    #region Fields

    private const string ConstKey = "vp8";
    private const string ConstDescription = "On2 VP8";
    
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | 
                                                 GeneralCaps.DR1;

    /// <summary>
    /// Both threading modes are combined into one flag value.
    /// </summary>
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame |
                                                     ThreadingCaps.Slice;

    /// <summary>
    /// Holds one element, Vdpau; the trailing comma after it is permitted by C# array initializers
    /// and adds no entry.
    /// </summary>
    private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] 
    {
        HardwareDevice.Vdpau,
    };

    private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = new Media.Model.Types.PixelFormat[] 
    {
    };

    #endregion /Constants

    #region OptionDefinitions

    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion OptionDefinitions

    #region Constructors

    public vp8() : base(ConstKey, ConstDescription, ConstGeneralCaps,
        ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
    {
    }

    #endregion /Constructors
}
