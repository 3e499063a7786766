using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Extensions;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoDecoders;
/// <summary>
/// Intel Quick Sync H.264 decoder bound to a QSV device. It is flagged EXPERIMENTAL, which FFmpeg
/// refuses to open unless strict compliance allows experimental codecs.
/// </summary>
[Serializable]
public sealed class h264_qsv : VideoDecoderBase
{
    private const AvOptionFlags ConstFlags1 = (AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM);
    private const string ConstKey = "h264_qsv";
    private const string ConstDescription = "H264 video (Intel Quick Sync Video acceleration)";
    private const GeneralCaps ConstGeneralCaps = (GeneralCaps.AV_CODEC_CAP_DR1 | GeneralCaps.AV_CODEC_CAP_DELAY | GeneralCaps.AV_CODEC_CAP_HARDWARE | GeneralCaps.AV_CODEC_CAP_EXPERIMENTAL);
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.AV_CODEC_CAP_NONE;
    private static readonly HardwareDevice[] ConstHwDevices = { HardwareDevice.AV_HWDEVICE_TYPE_QSV, };
    private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = { new(Media.Model.Enums.ColorFormats.AV_PIX_FMT_NV12, Media.Model.Enums.Endian.Little), new(Media.Model.Enums.ColorFormats.AV_PIX_FMT_P010, Media.Model.Enums.Endian.Big), new(Media.Model.Enums.ColorFormats.AV_PIX_FMT_YUYV422, Media.Model.Enums.Endian.Little), new(Media.Model.Enums.ColorFormats.AV_PIX_FMT_QSV, Media.Model.Enums.Endian.Little), };
    public enum gpu_copyEnum
    {
        [Description("The default value")]
        @default = 0,
        [Description("The on value")]
        on = 1,
        [Description("The off value")]
        off = 2,
    }

    public h264_qsv() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions) { }

    public static OptionDefCollection OptionDefinitions { get; } = new()
        {
            new OptionDefInt(Name: nameof(async_depth),Summary: "Internal parallelization depth, the higher the value the higher the latency.",DefaultValue: 4,fwdAvOpts: AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM,Min: 1, Max: int.MaxValue),
            new OptionDefEnum(Name: nameof(gpu_copy),Summary: "A GPU-accelerated copy between video and system memory",DefaultValue: (int?)gpu_copyEnum.@default,fwdAvOpts: AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM,Min: (int?)gpu_copyEnum.@default,Max: (int?)gpu_copyEnum.off,EnumType: null,new EnumValueCollection
            {
                { 0, "default", null, AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM },
                { 1, "on", null, AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM },
                { 2, "off", null, AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_DECODING_PARAM },
            }),
        };

    #region IOptions

    [Description("Internal parallelization depth, the higher the value the higher the latency.")]
    [DefaultValue(4)]
    public int? async_depth { get => Options.Int[nameof(async_depth)]; set => Options.Int[nameof(async_depth)] = value; }

    [Description("A GPU-accelerated copy between video and system memory")]
    [DefaultValue(0)]
    public gpu_copyEnum? gpu_copy { get => (gpu_copyEnum?)Options.Int[nameof(gpu_copy)]; set => Options.Int[nameof(gpu_copy)] = (int?)value; }

    #endregion IOptions

}
