/*
 * Describes the On2 VP4 decoder to the decoder base with the same capability set as VP3. That set
 * is FrameThreads, DrawHorizBand and DR1 as general flags, plus Frame threading. The constructor
 * forwards the constants together with empty hardware-device and pixel-format arrays and an empty
 * option collection.
 */
#nullable enable
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoDecoders;

/// <summary>
/// On2 VP4
/// </summary>
[Serializable]
public sealed class vp4 : VideoDecoderBase
{
    #region Fields

    private const string ConstKey = "vp4";
    private const string ConstDescription = "On2 VP4";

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
    /// No definitions are added to this collection. It is static, so all instances pass the same
    /// empty collection to the base.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

    #endregion OptionDefinitions

    #region Constructors

    public vp4() : base(ConstKey, ConstDescription, ConstGeneralCaps,
        ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
    {
    }

    #endregion /Constructors
}
