using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Media.Model.Types;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoDecoders
{
/// <summary>
/// Option Definitions:
///     
///     This class (PHOTOCD) has the following defined class Options:
///         lowres (Int) - Lower the decoding resolution by a power of two, (Default: 0), Str:{lowres}
///     Derived FFMpeg private options are also available.
///--
///4.3.5
///photocd-051 [potential]
///Kodak Photo CD decoder
///video decoder
///--
///5.0.0
///photocd-053 [potential]
///Kodak PhotoCD decoder
///video decoder
///max lowres: 4
///general capabilities: CODEC_CAP_DR1 CODEC_CAP_SUBFRAMES 
///slice multithreading supported
///--
///9.0.0
///photocd-063 [local]
///Kodak PhotoCD decoder
///video decoder
///max lowres: 4
///general capabilities: CODEC_CAP_DR1 CODEC_CAP_SUBFRAMES 
///slice multithreading supported
///--
///10.0.0
///photocd-067 [local]
///Kodak PhotoCD decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///max lowres: 4
///general capabilities: CODEC_CAP_DR1 CODEC_CAP_SUBFRAMES 
///slice multithreading supported
///--
///11.0.0
///photocd-073 [local]
///Kodak PhotoCD decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///max lowres: 4
///general capabilities: CODEC_CAP_DR1 CODEC_CAP_SUBFRAMES 
///slice multithreading supported
///codec info flags: INFO_FLAG_SHOW_PROGRESS
///--
///11.1.0
///photocd-075 [local]
///Kodak PhotoCD decoder
///video decoder
///codec flags: CODEC_CAP_DR1
///max lowres: 4
///general capabilities: CODEC_CAP_DR1 CODEC_CAP_SUBFRAMES 
///slice multithreading supported
///codec info flags: INFO_FLAG_SHOW_PROGRESS
///
/// </summary>
[Serializable]
public sealed class photocd : VideoDecoderBase
{
    /// <summary>
    /// Marks lowres as a video option that applies when decoding. It is the flags argument of the
    /// definition in the static constructor.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
    private const string ConstKey = "photocd";
    private const string ConstDescription = "Kodak Photo CD";
    /// <summary>
    /// FrameThreads here is paired with ThreadingCaps.Frame on the next line, so change the two
    /// together.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.FrameThreads;
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.Frame;
    private static readonly HardwareDevice[] ConstHwDevices = { };
    private static readonly PixelFormat[] ConstPixelFormats = { };

    public photocd() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }


    /// <summary>
    /// There is no initializer. The static constructor fills this in before the first instance is
    /// built, so the constructor above never passes null.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; }

    /// <summary>
    /// Default 0 and accepted range 0 to 4. Each step halves width and height, so at lowres 2 a
    /// 3072x2048 image decodes at 768x512.
    /// </summary>
    [Description("Lower the decoding resolution by a power of two")]
    [DefaultValue(0)]
    public int? lowres
    {
        // The string key must match the name given to the definition in the static constructor.
        get => Options.Int["lowres"];
        set => Options.Int["lowres"] = value;
    }
    
    static photocd()
    {
        // Holds one definition: lowres, with default 0 and range 0 to 4.
        var optDefs = new OptionDefCollection
        {
            new OptionDefInt("lowres", "Lower the decoding resolution by a power of two", 0, ConstFlags1, 0, 4)
        };
        // A get-only static property can be assigned only here, in the static constructor.
        OptionDefinitions = optDefs;
    } 
}
}
