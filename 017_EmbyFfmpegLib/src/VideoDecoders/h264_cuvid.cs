using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Extensions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoDecoders;
/// <summary>
/// Nvidia CUVID H.264 decoder bound to a CUDA device. It declares no threading caps, so thread
/// settings do not apply to it.
/// </summary>
[Serializable]
public sealed class h264_cuvid : VideoDecoderBase
{
    private const AvOptionFlags ConstFlags1 = (AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM);
    private const string ConstKey = "h264_cuvid";
    private const string ConstDescription = "Nvidia CUVID H264 decoder";
    private const GeneralCaps ConstGeneralCaps = (GeneralCaps.AV_CODEC_CAP_DELAY | GeneralCaps.AV_CODEC_CAP_HARDWARE);
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.AV_CODEC_CAP_NONE;
    private static readonly HardwareDevice[] ConstHwDevices = { HardwareDevice.AV_HWDEVICE_TYPE_CUDA, };
    /// <summary>
    /// These are the output formats: CUDA surfaces plus NV12, P010 and P016. Each is paired with
    /// the byte order used to describe it.
    /// </summary>
    private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = { new(Media.Model.Enums.ColorFormats.AV_PIX_FMT_CUDA, Media.Model.Enums.Endian.Little), new(Media.Model.Enums.ColorFormats.AV_PIX_FMT_NV12, Media.Model.Enums.Endian.Little), new(Media.Model.Enums.ColorFormats.AV_PIX_FMT_P010, Media.Model.Enums.Endian.Big), new(Media.Model.Enums.ColorFormats.AV_PIX_FMT_P016, Media.Model.Enums.Endian.Big), };
    /// <summary>
    /// These integers must match the entries in the EnumValueCollection below, because the deint
    /// property casts the stored int straight to this enum.
    /// </summary>
    public enum deintEnum
    {
        [Description("Weave deinterlacing (do nothing)")]
        weave = 0,
        [Description("Bob deinterlacing")]
        bob = 1,
        [Description("Adaptive deinterlacing")]
        adaptive = 2,
    }

    public h264_cuvid() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    public static OptionDefCollection OptionDefinitions { get; } = new()
        {
            new OptionDefEnum(Name: nameof(deint),Summary: "Set deinterlacing mode",DefaultValue: (int?)deintEnum.weave,fwdAvOpts: AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM,Min: (int?)deintEnum.weave,Max: (int?)deintEnum.adaptive,EnumType: null,new EnumValueCollection
            {
                { 0, "weave", "Weave deinterlacing (do nothing)", AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM },
                { 1, "bob", "Bob deinterlacing", AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM },
                { 2, "adaptive", "Adaptive deinterlacing", AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM },
            }),
            new OptionDefString(Name: nameof(gpu),Summary: "GPU to be used for decoding",DefaultValue: null,fwdAvOpts: AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM),
            new OptionDefInt(Name: nameof(surfaces),Summary: "Maximum surfaces to be used for decoding",DefaultValue: 25,fwdAvOpts: AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM,Min: 0, Max: int.MaxValue),
            new OptionDefBool(Name: nameof(drop_second_field),Summary: "Drop second field when deinterlacing",DefaultValue: false,DefaultValueString: "False",fwdAvOpts: AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM),
            new OptionDefString(Name: nameof(crop),Summary: "Crop (top)x(bottom)x(left)x(right)",DefaultValue: null,fwdAvOpts: AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM),
            new OptionDefString(Name: nameof(resize),Summary: "Resize (width)x(height)",DefaultValue: null,fwdAvOpts: AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM),
        };
    #region IOptions

    [Description("Set deinterlacing mode")]
    [DefaultValue(0)]
    public deintEnum? deint { get => (deintEnum?)Options.Int[nameof(deint)]; set => Options.Int[nameof(deint)] = (int?)value; }

    /// <summary>
    /// gpu, crop and resize have no DefaultValue attribute because their definitions give no
    /// default.
    /// </summary>
    [Description("GPU to be used for decoding")]
    public string? gpu { get => Options.String[nameof(gpu)]; set => Options.String[nameof(gpu)] = value; }

    [Description("Maximum surfaces to be used for decoding")]
    [DefaultValue(25)]
    public int? surfaces { get => Options.Int[nameof(surfaces)]; set => Options.Int[nameof(surfaces)] = value; }

    [Description("Drop second field when deinterlacing")]
    [DefaultValue(false)]
    public bool? drop_second_field { get => Options.Bool[nameof(drop_second_field)]; set => Options.Bool[nameof(drop_second_field)] = value; }

    [Description("Crop (top)x(bottom)x(left)x(right)")]
    public string? crop { get => Options.String[nameof(crop)]; set => Options.String[nameof(crop)] = value; }

    [Description("Resize (width)x(height)")]
    public string? resize { get => Options.String[nameof(resize)]; set => Options.String[nameof(resize)] = value; }

    #endregion IOptions

}
