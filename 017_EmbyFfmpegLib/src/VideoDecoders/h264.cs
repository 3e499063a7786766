using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Extensions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoDecoders;
/// <summary>
/// FFmpeg's software H.264 decoder. No hardware device or pixel format is listed, so both arrays
/// are empty rather than null.
/// </summary>
[Serializable]
public sealed class h264 : VideoDecoderBase
{
    private const AvOptionFlags ConstFlags1 = (AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM | AvOptionFlags.AV_OPT_FLAG_EXPORT);
    private const AvOptionFlags ConstFlags2 = (AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM);
    private const string ConstKey = "h264";
    private const string ConstDescription = "H.264 / AVC / MPEG-4 AVC / MPEG-4 part 10";
    /// <summary>
    /// DELAY means the decoder can hold frames back, so it has to be flushed at end of stream to
    /// return the last ones.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = (GeneralCaps.AV_CODEC_CAP_DR1 | GeneralCaps.AV_CODEC_CAP_DELAY | GeneralCaps.AV_CODEC_CAP_AVOID_PROBING);
    private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps.AV_CODEC_CAP_FRAME_THREADS | ThreadingCaps.AV_CODEC_CAP_SLICE_THREADS);

    private static readonly HardwareDevice[] ConstHwDevices = System.Array.Empty<HardwareDevice>();
    private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = System.Array.Empty<Media.Model.Types.PixelFormat>();

    public h264() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    /// <summary>
    /// The properties below look these entries up by nameof, so each option name must stay
    /// identical to its property name.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
        {
            new OptionDefBool(Name: "is_avc",Summary: "Is avc",DefaultValue: false, fwdAvOpts: AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM),
            new OptionDefInt(Name: "nal_length_size",Summary: "Nal_length_size",DefaultValue: 0, fwdAvOpts: AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM),
            new OptionDefBool(Name: "enable_er",Summary: "Enable error resilience on damaged frames (unsafe)",DefaultValue: null, fwdAvOpts: AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM),
            new OptionDefInt(Name: "x264_build",Summary: "Assume this x264 version if no x264 version found in any SEI",DefaultValue: -1, fwdAvOpts: AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM)
        };

    #region IOptions

    [Description("Is avc")]
    [DefaultValue(false)]
    public bool? is_avc { get => Options.Bool[nameof(is_avc)]; set => Options.Bool[nameof(is_avc)] = value; }

    [Description("Nal_length_size")]
    [DefaultValue(0)]
    public int? nal_length_size { get => Options.Int[nameof(nal_length_size)]; set => Options.Int[nameof(nal_length_size)] = value; }

    /// <summary>
    /// DefaultValue(null) matches the null default in the definition above.
    /// </summary>
    [Description("Enable error resilience on damaged frames (unsafe)")]
    [DefaultValue(null)]
    public bool? enable_er { get => Options.Bool[nameof(enable_er)]; set => Options.Bool[nameof(enable_er)] = value; }

    [Description("Assume this x264 version if no x264 version found in any SEI")]
    [DefaultValue(-1)]
    public int? x264_build { get => Options.Int[nameof(x264_build)]; set => Options.Int[nameof(x264_build)] = value; }

    #endregion IOptions

}
