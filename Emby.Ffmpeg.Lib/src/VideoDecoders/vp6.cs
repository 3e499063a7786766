/*
 * Describes the On2 VP6 decoder to the decoder base with only the DR1 general capability and no
 * threading support. The constructor forwards the key, the description, empty device and format
 * arrays and an empty option collection.
 */
#nullable enable
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders;

/// <summary>
/// On2 VP6
/// </summary>
[Serializable]
public sealed class vp6 : VideoDecoderBase
{
    // There are no AVOptions on this codec so no OptionDefs.

    #region Fields

    private const string ConstKey = "vp6";
    private const string ConstDescription = "On2 VP6";

    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;

    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

    /// <summary>
    /// Empty: no hardware device is declared. This one static array is shared by all instances.
    /// </summary>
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

    public vp6() : base(ConstKey, ConstDescription, ConstGeneralCaps,
        ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
    {
    }

    #endregion /Constructors
}
