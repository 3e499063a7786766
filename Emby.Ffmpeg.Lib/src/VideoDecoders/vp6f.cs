/*
 * Describes the On2 VP6 Flash decoder to the decoder base with only the DR1 general capability and
 * no threading. The constructor passes the key, the description, empty hardware-device and
 * pixel-format arrays and an empty option collection.
 */
#nullable enable
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders;

/// <summary>
/// On2 VP6 (Flash version)
/// </summary>
[Serializable]
public sealed class vp6f : VideoDecoderBase
{
    // There are no AVOptions on this codec so no OptionDefs.

    #region Fields

    private const string ConstKey = "vp6f";
    private const string ConstDescription = "On2 VP6 (Flash version)";

    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;

    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

    private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] 
    {
    };

    private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = new Media.Model.Types.PixelFormat[] 
    {
    };

    #endregion /Constants

    #region OptionDefinitions

    /// <summary>
    /// Static, empty and shared by every instance; it is never null when the constructor passes it
    /// on.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion OptionDefinitions

    #region Constructors

    public vp6f() : base(ConstKey, ConstDescription, ConstGeneralCaps,
        ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
    {
    }

    #endregion /Constructors
}
