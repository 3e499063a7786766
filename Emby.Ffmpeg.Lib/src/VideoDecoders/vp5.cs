/*
 * Describes the On2 VP5 decoder to the decoder base with DR1 as the only general capability and no
 * threading. It declares no hardware devices, no pixel formats and no options. The constructor
 * only forwards these constants.
 */
#nullable enable
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders;

/// <summary>
/// On2 VP5
/// </summary>
[Serializable]
public sealed class vp5 : VideoDecoderBase
{
    // There are no AVOptions on this codec so no OptionDefs.

    #region Fields

    private const string ConstKey = "vp5";
    private const string ConstDescription = "On2 VP5";
    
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
    /// Initialized once per type before any instance exists. Every instance passes this empty
    /// collection to the base.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion OptionDefinitions

    #region Constructors

    public vp5() : base(ConstKey, ConstDescription, ConstGeneralCaps,
        ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
    {
    }

    #endregion /Constructors
}
