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

namespace Emby.Ffmpeg.Lib.VideoDecoders;

/// <summary>
/// The <see cref="mjpeg_cuvid" /> class.
/// Implements the <see cref="VideoDecoderBase" />
/// </summary>
/// <seealso cref="VideoDecoderBase" />
[Serializable]
[SuppressMessage("Style", "IDE1006: Benennungsstile", Justification = "Matching decoder name")]
[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Matching decoder name")]
public sealed class mjpeg_cuvid : VideoDecoderBase
{
	/// <summary>
	/// Every option and enum value below carries this same pair, marking it as a video decoding
	/// parameter.
	/// </summary>
	private const AvOptionFlags ConstFlags1 = 0
	 | AvOptionFlags.Decoding
	 | AvOptionFlags.VideoParam
	 ;

	/// <summary>
	/// Must equal the FFmpeg decoder name; the class name mirrors it.
	/// </summary>
	private const string ConstKey = "mjpeg_cuvid";
	private const string ConstDescription = "Nvidia CUVID MJPEG decoder";
    /// <summary>
    /// Unlike the software MJPEG-B entry, there is no direct rendering here, only delayed decoding,
    /// probing avoidance and hardware acceleration.
    /// </summary>
    private const GeneralCaps ConstGeneralCaps = 0
        | GeneralCaps.Delay
        | GeneralCaps.AvoidProbing
        | GeneralCaps.Hardware
        ;

    // ReSharper disable once UnusedMember.Local
    private const ThreadingCaps ConstThreadingCaps = 0
        | ThreadingCaps.None
        ;

    /// <summary>
    /// CUDA is the only device; the index comment marks its array position.
    /// </summary>
    private static readonly HardwareDevice[] ConstHwDevices = {

        // 0=CUDA
        HardwareDevice.Cuda};

    /// <summary>
    /// Index comments track array positions and must be renumbered if entries move. P010 and P016
    /// carry little-endian explicitly; the CUDA surface format comes first.
    /// </summary>
    private static readonly PixelFormat[] ConstPixelFormats = {

        // 0=CUDA
        new (ColorFormats.cuda, Endian.Unspecified),
        // 1=NV12
        new (ColorFormats.nv12, Endian.Unspecified),
        // 2=P010
        new (ColorFormats.p010, Endian.LittleEndian),
        // 3=P016
        new (ColorFormats.p016, Endian.LittleEndian)};

    /// <summary>
    /// Initializes a new instance of the <see cref="mjpeg_cuvid"/> class.
    /// </summary>
    public mjpeg_cuvid()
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
    /// Runs once before the first instance is built, so the collection the instance constructor
    /// hands to the base is already filled.
    /// </summary>
    static mjpeg_cuvid()
    {
        // Assigned here rather than inline because the property is get-only and must exist before
        // the Add calls below.
        OptionDefinitions = new OptionDefCollection();

        // Default 0 is weave; the 0–2 range matches the three listed values and deintEnum.
        OptionDefinitions.Add(new OptionDefEnum(
		"deint",
		"Set deinterlacing mode",
		0,
		ConstFlags1,
		0,
		2,
		default,
		new EnumValueCollection
		{
            {0, "weave", "Weave deinterlacing (do nothing)", ConstFlags1},
			{1, "bob", "Bob deinterlacing", ConstFlags1},
			{2, "adaptive", "Adaptive deinterlacing", ConstFlags1}
		}));
		
        // Default for a string is null, meaning no GPU is named.
        OptionDefinitions.Add(new OptionDefString(
		"gpu",
		"GPU to be used for decoding",
		default,
		ConstFlags1));
		
        // Default 25 surfaces; the upper bound 2147483647 equals int.MaxValue, so in effect only
        // negatives are out of range.
        OptionDefinitions.Add(new OptionDefInt(
		"surfaces",
		"Maximum surfaces to be used for decoding",
		25,
		ConstFlags1,
		0,
		2147483647));
		
        // The bool default false is paired with its text form "False".
        OptionDefinitions.Add(new OptionDefBool(
		"drop_second_field",
		"Drop second field when deinterlacing",
		false,
		"False",
		ConstFlags1));
		
        // Four numbers in the order top, bottom, left, right, e.g. "10x10x0x0" removes 10 rows at
        // top and bottom.
        OptionDefinitions.Add(new OptionDefString(
		"crop",
		"Crop (top)x(bottom)x(left)x(right)",
		default,
		ConstFlags1));
		
        // Two numbers, width then height, e.g. "1280x720".
        OptionDefinitions.Add(new OptionDefString(
		"resize",
		"Resize (width)x(height)",
		default,
		ConstFlags1));
    }

    /// <summary>
    /// Gets the option definitions.
    /// </summary>
    /// <value>The option definitions.</value>
    public static OptionDefCollection OptionDefinitions { get; }

    /// <summary>
    /// Gets or sets the deinterlacing mode.
    /// </summary>
    /// <value>The deint.</value>
    [Description("Set deinterlacing mode")]
    [DefaultValue(0)]
    public deintEnum? deint
    {
        // A plain enum cast: null stays null, and any stored int passes through even outside 0–2.
        get => (deintEnum?)Options.Int["deint"];
        // Cast back to int? so null stays null. The key must match the name in the static
        // constructor.
        set => Options.Int["deint"] = (int?)value;
    }

    /// <summary>
    /// Gets or sets the GPU to be used for decoding.
    /// </summary>
    /// <value>The gpu.</value>
    [Description("GPU to be used for decoding")]
    public string? gpu
    {
        // Key strings in these accessors must match the option names defined above.
        get => Options.String["gpu"];
        set => Options.String["gpu"] = value;
    }

    /// <summary>
    /// Gets or sets the maximum surfaces to be used for decoding.
    /// </summary>
    /// <value>The surfaces.</value>
    [Description("Maximum surfaces to be used for decoding")]
    [DefaultValue(25)]
    public int? surfaces
    {
        get => Options.Int["surfaces"];
        set => Options.Int["surfaces"] = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether drop second field.
    /// </summary>
    /// <value><c>true</c> if drop_second_field; otherwise, <c>false</c>.</value>
    [Description("Drop second field when deinterlacing")]
    [DefaultValue(default(bool))]
    public bool? drop_second_field
    {
        get => Options.Bool["drop_second_field"];
        set => Options.Bool["drop_second_field"] = value;
    }

    /// <summary>
    /// Gets or sets the crop.
    /// </summary>
    /// <value>The crop.</value>
    [Description("Crop (top)x(bottom)x(left)x(right)")]
    public string? crop
    {
        get => Options.String["crop"];
        set => Options.String["crop"] = value;
    }

    /// <summary>
    /// Gets or sets the resize.
    /// </summary>
    /// <value>The resize.</value>
    [Description("Resize (width)x(height)")]
    public string? resize
    {
        get => Options.String["resize"];
        set => Options.String["resize"] = value;
    }
	
	/// <summary>
	/// Defines the deinterlacing modes.
	/// </summary>
	public enum deintEnum
	{
	    /// <summary>
        /// Weave deinterlacing (do nothing).
        /// </summary>
        [Description("Weave deinterlacing (do nothing)")]
	    weave = 0,
	    /// <summary>
        /// Bob deinterlacing.
        /// </summary>
        [Description("Bob deinterlacing")]
	    bob = 1,
	    /// <summary>
        /// Adaptive deinterlacing.
        /// </summary>
        [Description("Adaptive deinterlacing")]
	    adaptive = 2
	}

}
