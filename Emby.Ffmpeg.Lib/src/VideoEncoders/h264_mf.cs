/*
 * Describes an H.264 encoder through the base video encoder class: its key, description,
 * capability flags, an empty hardware device list, two input pixel formats and four option
 * definitions. The option definitions are static, so all instances share them, and the constructor
 * passes them to the base class. Each typed property reads and writes the inherited Options store
 * under the same name as its option definition, converting between enums and integers.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders;

[Serializable]
public sealed class h264_mf : VideoEncoderBase
{
    /// <summary>
    /// These numbers match the integer values in the rate_control option definition below, so
    /// casting between the int and the enum gives the same named mode, e.g. 3 is quality on both
    /// sides.
    /// </summary>
    public enum rate_controlEnum
    {
        [Description("Default mode")]
        @default = -1,

        [Description("CBR mode")]
        cbr = 0,

        [Description("Peak constrained VBR mode")]
        pc_vbr = 1,

        [Description("Unconstrained VBR mode")]
        u_vbr = 2,

        [Description("Quality mode")]
        quality = 3,

        [Description("Low delay VBR mode")]
        ld_vbr = 4,

        [Description("Global VBR mode")]
        g_vbr = 5,

        [Description("Global low delay VBR mode")]
        gld_vbr = 6

    }

    /// <summary>
    /// There is no 0 value, so a stored 0 would cast to an unnamed scenarioEnum value rather than
    /// fail.
    /// </summary>
    public enum scenarioEnum
    {
        [Description("Default scenario")]
        @default = -1,

        [Description("Display remoting")]
        display_remoting = 1,

        [Description("Video conference")]
        video_conference = 2,

        [Description("Archive")]
        archive = 3,

        [Description("Live streaming")]
        live_streaming = 4,

        [Description("Camera record")]
        camera_record = 5,

        [Description("Display remoting with feature map")]
        display_remoting_with_feature_map = 6

    }

    /// <summary>
    /// Every option definition and every named enum value below uses this same flag pair.
    /// </summary>
    private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;

    private const string ConstKey = "h264_mf";

    private const string ConstDescription = "H264 via MediaFoundation";

    private const GeneralCaps ConstGeneralCaps = GeneralCaps.DR1 | GeneralCaps.Delay | GeneralCaps.Hybrid;

    private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

    /// <summary>
    /// Empty, so no hardware device is declared for this encoder.
    /// </summary>
    private static readonly HardwareDevice[] ConstHwDevices = [];

    /// <summary>
    /// The only input formats declared: bgra and nv12, both little-endian.
    /// </summary>
    private static readonly PixelFormat[] ConstPixelFormats =
    [
        new PixelFormat(ColorFormats.bgra, Endian.LittleEndian),
        new PixelFormat(ColorFormats.nv12, Endian.LittleEndian)
    ];

    /// <summary>
    /// The enum options accept -1 to int.MaxValue even though the named values stop at 6; quality
    /// accepts -1 to 100, and -1 is the default for all three integer-valued options.
    /// </summary>
    public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
    {
        new OptionDefEnum("rate_control", "Select rate control mode", -1, ConstFlags1, -1, int.MaxValue, null, new EnumValueCollection
        {
            {-1, "default", "Default mode", ConstFlags1 },
            {0, "cbr", "CBR mode", ConstFlags1 },
            {1, "pc_vbr", "Peak constrained VBR mode", ConstFlags1 },
            {2, "u_vbr", "Unconstrained VBR mode", ConstFlags1 },
            {3, "quality", "Quality mode", ConstFlags1 },
            {4, "ld_vbr", "Low delay VBR mode", ConstFlags1 },
            {5, "g_vbr", "Global VBR mode", ConstFlags1 },
            {6, "gld_vbr", "Global low delay VBR mode", ConstFlags1 }

        }),
        new OptionDefEnum("scenario", "Select usage scenario", -1, ConstFlags1, -1, int.MaxValue, null, new EnumValueCollection
        {
            {-1, "default", "Default scenario", ConstFlags1 },
            {1, "display_remoting", "Display remoting", ConstFlags1 },
            {2, "video_conference", "Video conference", ConstFlags1 },
            {3, "archive", "Archive", ConstFlags1 },
            {4, "live_streaming", "Live streaming", ConstFlags1 },
            {5, "camera_record", "Camera record", ConstFlags1 },
            {6, "display_remoting_with_feature_map", "Display remoting with feature map", ConstFlags1 }

        }),
        new OptionDefInt("quality", "Quality", -1, ConstFlags1, -1, 100),
        new OptionDefBool("hw_encoding", "Force hardware encoding", false, "False", ConstFlags1)

    };

    [DefaultValue(-1)]
    [Description("Select rate control mode")]
    public rate_controlEnum? rate_control
    {
        // A null stored value gives null, and any other integer is cast to the enum without
        // checking it is a named value.
        get => (rate_controlEnum?)Options.Int["rate_control"];
        // Assigning null stores null; otherwise the enum's underlying integer is stored.
        set => Options.Int["rate_control"] = (int?)value;
    }

    [DefaultValue(-1)]
    [Description("Select usage scenario")]
    public scenarioEnum? scenario
    {
        get => (scenarioEnum?)Options.Int["scenario"];
        set => Options.Int["scenario"] = (int?)value;
    }

    [DefaultValue(-1)]
    [Description("Quality")]
    public int? quality
    {
        get => Options.Int["quality"];
        // Stored as given; this setter does not check the -1 to 100 range.
        set => Options.Int["quality"] = value;
    }

    [DefaultValue(false)]
    [Description("Force hardware encoding")]
    public bool? hw_encoding
    {
        get => Options.Bool["hw_encoding"];
        // Kept in the Bool store, separate from the Int store used by the other three properties.
        set => Options.Bool["hw_encoding"] = value;
    }

    public h264_mf()
        : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
    {
    }
}
