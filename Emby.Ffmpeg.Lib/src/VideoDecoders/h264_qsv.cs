/*
 * Describes the h264_qsv decoder to the base class: its key, capabilities, QSV device, four output
 * pixel formats and two options, all passed once through the constructor. Each option property
 * reads or writes the inherited Options store under a key equal to its own name, and gpu_copy is
 * stored as an integer and cast to and from its enum.
 */
using Emby.Ffmpeg.Model.Enums;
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
    private const AvOptionFlags ConstFlags1 = (AvOptionFlags.VideoParam | AvOptionFlags.Decoding);
    private const string ConstKey = "h264_qsv";
    private const string ConstDescription = "H264 video (Intel Quick Sync Video acceleration)";
    private const GeneralCaps ConstGeneralCaps = (GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.Hardware | GeneralCaps.Experimental);
    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
    private static readonly HardwareDevice[] ConstHwDevices = { HardwareDevice.Qsv, };
    /// <summary>
    /// All four formats are declared little-endian, including the qsv surface format beside nv12,
    /// p010 and yuyv422.
    /// </summary>
    private static readonly Media.Model.Types.PixelFormat[] ConstPixelFormats = { new(Media.Model.Enums.ColorFormats.nv12, Media.Model.Enums.Endian.LittleEndian), new(Media.Model.Enums.ColorFormats.p010, Media.Model.Enums.Endian.LittleEndian), new(Media.Model.Enums.ColorFormats.yuyv422, Media.Model.Enums.Endian.LittleEndian), new(Media.Model.Enums.ColorFormats.qsv, Media.Model.Enums.Endian.LittleEndian), };
    /// <summary>
    /// Member values must equal the integers 0, 1 and 2 in the gpu_copy EnumValueCollection,
    /// because the property casts directly. The @ prefix lets the keyword default serve as a member
    /// name.
    /// </summary>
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

    /// <summary>
    /// Keys come from nameof, so renaming a property also renames its option key. The gpu_copy
    /// bounds are cast from enum members, which gives a range of 0 to 2.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new()
        {
            new OptionDefInt(key: nameof(async_depth),description: "Internal parallelization depth, the higher the value the higher the latency.",defaultValue: 4,flags: AvOptionFlags.VideoParam | AvOptionFlags.Decoding,min: 1, max: int.MaxValue),
            new OptionDefEnum(key: nameof(gpu_copy),description: "A GPU-accelerated copy between video and system memory",defaultValue: (int?)gpu_copyEnum.@default,flags: AvOptionFlags.VideoParam | AvOptionFlags.Decoding,min: (int?)gpu_copyEnum.@default,max: (int?)gpu_copyEnum.off,type: null,new EnumValueCollection
            {
                { 0, "default", null, AvOptionFlags.VideoParam | AvOptionFlags.Decoding },
                { 1, "on", null, AvOptionFlags.VideoParam | AvOptionFlags.Decoding },
                { 2, "off", null, AvOptionFlags.VideoParam | AvOptionFlags.Decoding },
            }),
        };

    #region IOptions

    /// <summary>
    /// The default is 4 and the minimum 1, so 0 falls outside the definition's range.
    /// DefaultValue(4) must match the definition.
    /// </summary>
    [Description("Internal parallelization depth, the higher the value the higher the latency.")]
    [DefaultValue(4)]
    public int? async_depth { get => Options.Int[nameof(async_depth)]; set => Options.Int[nameof(async_depth)] = value; }

    [Description("A GPU-accelerated copy between video and system memory")]
    [DefaultValue(0)]
    public gpu_copyEnum? gpu_copy { get => (gpu_copyEnum?)Options.Int[nameof(gpu_copy)]; set => Options.Int[nameof(gpu_copy)] = (int?)value; }

    #endregion IOptions

}
