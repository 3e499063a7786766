/*
 * Describes the On2 VP3 decoder to the decoder base. It declares the FrameThreads, DrawHorizBand
 * and DR1 general capabilities and the Frame threading mode. It lists no hardware devices or pixel
 * formats and defines no options. The constructor only forwards these constants to the base.
 */
#nullable enable
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders;

/// <summary>
/// On2 VP3
/// </summary>
[Serializable]
public sealed class vp3 : VideoDecoderBase
{
    // There are no AVOptions on this codec so no OptionDefs.

    #region Fields

    private const string ConstKey = "vp3";
    private const string ConstDescription = "On2 VP3";

    /// <summary>
    /// The three flags are OR-ed into a single enum value. A const field is used, so the value is
    /// fixed at compile time.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.FrameThreads | 
                                                 GeneralCaps.DrawHorizBand | 
                                                 GeneralCaps.DR1;

    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;

    private static readonly HardwareDevice[] ConstHwDevices = new HardwareDevice[] 
    {
    };

    private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = new Media.Model.Types.PixelFormat[] 
    {
    };

    #endregion /Constants

    #region OptionDefinitions

    /// <summary>
    /// Static and empty, and shared by every instance passed to the base.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion OptionDefinitions

    #region Constructors

    public vp3() : base(ConstKey, ConstDescription, ConstGeneralCaps,
        ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
    {
    }

    #endregion /Constructors
}
