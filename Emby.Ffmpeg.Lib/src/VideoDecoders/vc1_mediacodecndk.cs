using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Types;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoDecoders;

/// <summary>
/// Encoder: N/A
/// Decoder: vc1_mediacodecndk (codec vc1)<br/>
/// </summary>
[Serializable]
public sealed class vc1_mediacodecndk : VideoDecoderBase
{
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="vc1_mediacodecndk"/> class.
    /// </summary>
    public vc1_mediacodecndk() :
        base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
    {
    }
    #endregion

    #region Properties

    /// <summary>
    /// Gets the option definitions.
    /// </summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
    {
        // From Options
        new OptionDefString("mediacodec_name", "Name of the MediaCodec codec to use", null, ConstFlags1),
        new OptionDefInt("hwdeint_mode", "Used for setting deinterlace mode in MediaCodecNDKDecoder", 1, ConstFlags1, 0, 2),
        new OptionDefImageSize("output_size", "Output width/height", null, ConstFlags1)
    };

    /// <summary>
    /// Marks every option as a video decoding parameter. Being const, it can be used in the
    /// initializer above even though it is declared later.
    /// </summary>
    const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
    const string ConstKey = "vc1_mediacodecndk";
    const string ConstDescription = "VC1 MediaCodec NDK";
    /// <summary>
    /// DELAY means output can lag input, so a flush is needed at end of stream. AVOID_PROBING keeps
    /// this decoder out of stream probing.
    /// </summary>
    const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.AvoidProbing | GeneralCaps.Hardware;
    const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

    /// <summary>
    /// Static initializers run in textual order, so OptionDefinitions must never read these arrays.
    /// Both are empty, not null.
    /// </summary>
    static readonly HardwareDevice[] ConstHwDevices = { };
    static readonly PixelFormat[] ConstPixelFormats = { };

    #endregion

    #region Option Properties

    /// <summary>
    /// Gets or sets the mediacodec_name. [From Options]
    /// </summary>
    /// <value>The mediacodec_name.</value>
    [Description("Name of the MediaCodec codec to use")]
    public string mediacodec_name
    {
        // The key must match the option name in OptionDefinitions.
        get => Options.String["mediacodec_name"];
        set => Options.String["mediacodec_name"] = value;
    }

    /// <summary>
    /// Gets or sets the hwdeint_mode. [From Options]
    /// </summary>
    /// <value>The hwdeint_mode.</value>
    [Description("Used for setting deinterlace mode in MediaCodecNDKDecoder"), DefaultValue(1)]
    public int? hwdeint_mode
    {
        // Range is 0 to 2 with a default of 1. The DefaultValue attribute must stay equal to that
        // default.
        get => Options.Int["hwdeint_mode"];
        set => Options.Int["hwdeint_mode"] = value;
    }

    /// <summary>
    /// Gets or sets the output_size. [From Options]
    /// </summary>
    /// <value>The output_size.</value>
    [Description("Output width/height")]
    public System.Drawing.Size? output_size
    {
        get => Options.ImageSize["output_size"];
        set => Options.ImageSize["output_size"] = value;
    }

    #endregion
}
