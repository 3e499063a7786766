using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Decoders;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
// ReSharper disable InconsistentNaming
namespace Emby.Ffmpeg.Lib.VideoDecoders;

/// <summary>
/// The <see cref="mjpeg_qsv" /> class.
/// Implements the <see cref="VideoDecoderBase" />
/// </summary>
/// <seealso cref="VideoDecoderBase" />
[Serializable]
[SuppressMessage("Style", "IDE1006: Benennungsstile", Justification = "Matching decoder name")]
[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Matching decoder name")]
public sealed class mjpeg_qsv : VideoDecoderBase
{
	/// <summary>
	/// Same decoding/video flag pair, used for both options and all gpu_copy values.
	/// </summary>
	private const AvOptionFlags ConstFlags1 = 0
	 | AvOptionFlags.Decoding
	 | AvOptionFlags.VideoParam
	 ;

	/// <summary>
	/// Must equal the FFmpeg decoder name; the class name mirrors it.
	/// </summary>
	private const string ConstKey = "mjpeg_qsv";
	private const string ConstDescription = "MJPEG video (Intel Quick Sync Video acceleration)";
    /// <summary>
    /// Declares hybrid rather than hardware acceleration, alongside direct rendering, delayed
    /// decoding and probing avoidance.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = 0
        | GeneralCaps.DR1
        | GeneralCaps.Delay
        | GeneralCaps.AvoidProbing
        | GeneralCaps.Hybrid
        ;

    // ReSharper disable once UnusedMember.Local
    private const ThreadingCaps ConstThreadingCaps = 0
        | ThreadingCaps.None
        ;

    /// <summary>
    /// QSV is the only device.
    /// </summary>
    private static readonly HardwareDevice[] ConstHwDevices = {

        // 0=QSV
        HardwareDevice.Qsv};

    /// <summary>
    /// Here the QSV surface format is last, unlike the CUDA entry, where it is first. Keep the
    /// index comments in step with the order.
    /// </summary>
    private static readonly PixelFormat[] ConstPixelFormats = {

        // 0=NV12
        new (ColorFormats.nv12, Endian.Unspecified),
        // 1=P010
        new (ColorFormats.p010, Endian.LittleEndian),
        // 2=YUYV422
        new (ColorFormats.yuyv422, Endian.Unspecified),
        // 3=QSV
        new (ColorFormats.qsv, Endian.Unspecified)};

    /// <summary>
    /// Initializes a new instance of the <see cref="mjpeg_qsv"/> class.
    /// </summary>
    public mjpeg_qsv()
        : base(
        ConstKey,
        ConstDescription,
        ConstGeneralCaps,
        ConstThreadingCaps,
        ConstHwDevices,
        ConstPixelFormats,
        OptionDefinitions)
    {
    }

    /// <summary>
    /// Fills the collection before any instance passes it to the base constructor.
    /// </summary>
    static mjpeg_qsv()
    {
        OptionDefinitions = new OptionDefCollection();

        // Default 4 with minimum 1, so 0 is out of range; larger values raise latency.
        OptionDefinitions.Add(new OptionDefInt(
		"async_depth",
		"Internal parallelization depth, the higher the value the higher the latency.",
		4,
		ConstFlags1,
		1,
        int.MaxValue
        ));
		
        // 0 is "default", not "off"; off is 2. The values carry no descriptions.
        OptionDefinitions.Add(new OptionDefEnum(
		"gpu_copy",
		"A GPU-accelerated copy between video and system memory",
		0,
		ConstFlags1,
		0,
		2,
		default,
		new EnumValueCollection
		{
            {0, "default", default, ConstFlags1},
			{1, "on", default, ConstFlags1},
			{2, "off", default, ConstFlags1}
		}));
    }

    /// <summary>
    /// Gets the option definitions.
    /// </summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; }

    /// <summary>
    /// Gets or sets the async depth.
    /// </summary>
    /// <value>The async depth.</value>
    [Description("Internal parallelization depth, the higher the value the higher the latency.")]
    [DefaultValue(4)]
    public int? async_depth
    {
        // nameof yields "async_depth", so renaming the property would change the key and break the
        // match with the definition.
        get => Options.Int[nameof(async_depth)];
        set => Options.Int[nameof(async_depth)] = value;
    }

    /// <summary>
    /// Gets or sets the GPU Copy.
    /// </summary>
    /// <value>The gpu_copy.</value>
    [Description("A GPU-accelerated copy between video and system memory")]
    [DefaultValue(0)]
    public gpu_copyEnum? gpu_copy
    {
        // Plain enum cast, so null stays null and out-of-range ints are not checked here.
        get => (gpu_copyEnum?)Options.Int["gpu_copy"];
        set => Options.Int["gpu_copy"] = (int?)value;
    }

	/// <summary>
	/// Defines the values of gpu_copy.
	/// </summary>
	public enum gpu_copyEnum
	{
	    /// <summary>
        /// The default value.
        /// </summary>
        [Description("The default value")]
	    @default = 0,
	    /// <summary>
        /// The on value.
        /// </summary>
        [Description("The on value")]
	    on = 1,
	    /// <summary>
        /// The off value.
        /// </summary>
        [Description("The off value")]
	    off = 2
	}
}
