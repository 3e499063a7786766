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
/// Decoder: hevc_v4l2m2m (codec hevc)<br/>
/// </summary>
[Serializable]
public sealed class hevc_v4l2m2m : VideoDecoderBase
{
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="hevc_v4l2m2m"/> class.
    /// </summary>
    public hevc_v4l2m2m() :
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
        new OptionDefInt("num_output_buffers", "Number of buffers in the output context", 16, ConstFlags1, 6, int.MaxValue),
        new OptionDefInt("num_capture_buffers", "Number of buffers in the capture context", 20, ConstFlags1, 20, int.MaxValue)
    };

    /// <summary>
    /// Being const, it can be used in the earlier option initializer.
    /// </summary>
    const AvOptionFlags ConstFlags1 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
    const string ConstKey = "hevc_v4l2m2m";
    const string ConstDescription = "V4L2 mem2mem HEVC decoder wrapper";
    /// <summary>
    /// DELAY means frames can be returned after later packets, so end of stream needs a flush.
    /// AVOID_PROBING keeps this decoder out of probing.
    /// </summary>
    const GeneralCaps ConstGeneralCaps = GeneralCaps.Delay | GeneralCaps.AvoidProbing | GeneralCaps.Hardware;
    const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

    /// <summary>
    /// These are initialized after OptionDefinitions in textual order, so that initializer must not
    /// read them. Both are empty, not null.
    /// </summary>
    static readonly HardwareDevice[] ConstHwDevices = { };
    static readonly PixelFormat[] ConstPixelFormats = { };

    #endregion

    #region Option Properties

    /// <summary>
    /// Gets or sets the num_output_buffers. [From Options]
    /// </summary>
    /// <value>The num_output_buffers.</value>
    [Description("Number of buffers in the output context"), DefaultValue(16)]
    public int? num_output_buffers
    {
        // Minimum is 6 and default is 16. DefaultValue(16) must stay equal to the definition's
        // default.
        get => Options.Int["num_output_buffers"];
        set => Options.Int["num_output_buffers"] = value;
    }

    /// <summary>
    /// Gets or sets the num_capture_buffers. [From Options]
    /// </summary>
    /// <value>The num_capture_buffers.</value>
    [Description("Number of buffers in the capture context"), DefaultValue(20)]
    public int? num_capture_buffers
    {
        // The default of 20 is also the minimum, so any value below 20 is out of range.
        // DefaultValue(20) must match it.
        get => Options.Int["num_capture_buffers"];
        set => Options.Int["num_capture_buffers"] = value;
    }

    #endregion
}
