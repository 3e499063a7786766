/*
 * Describes the On2 VP7 decoder to the decoder base with DR1 as its only general capability and no
 * threading. The constructor forwards the constants together with empty device and format arrays
 * and an empty option collection.
 */
#nullable enable
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders;

/// <summary>
/// On2 VP7
/// </summary>
[Serializable]
public sealed class vp7 : VideoDecoderBase
{
    // There are no AVOptions on this codec so no OptionDefs.

    #region Fields

    private const string ConstKey = "vp7";
    private const string ConstDescription = "On2 VP7";

    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1;

    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    
    /// <summary>
    /// No hardware device is listed. The same static array goes to the base for every instance.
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

    public vp7() : base(ConstKey, ConstDescription, ConstGeneralCaps,
        ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
    {
    }

    #endregion /Constructors
}
