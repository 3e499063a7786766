/*
 * Describes the Sierra VMD video decoder to the decoder base. Its constructor passes a fixed key
 * and description, the DR1 general capability and no threading capability. It also passes no
 * hardware devices, no pixel formats and an empty option definition collection.
 */
#nullable enable
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders;

/// <summary>
/// Sierra VMD
/// </summary>
[Serializable]
public sealed class vmdvideo : VideoDecoderBase
{
    // There are no AVOptions on this codec so no OptionDefs.

    #region Fields

    private const string ConstKey = "vmdvideo";
    private const string ConstDescription = "Sierra VMD video";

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
    /// Static, so every instance shares this one collection. The property initializer runs before
    /// any constructor, so the base never receives null here.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion OptionDefinitions

    #region Constructors

    public vmdvideo() : base(ConstKey, ConstDescription, ConstGeneralCaps,
        ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
    {
    }

    #endregion /Constructors
}
