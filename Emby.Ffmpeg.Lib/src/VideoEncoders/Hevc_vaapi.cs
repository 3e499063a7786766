/*
 * Describes the VAAPI H.265/HEVC video encoder: its identity, capabilities, hardware device, pixel
 * formats and tunable options. The constructor passes the constants and the static option table to
 * the base class. Each typed property reads and writes one entry in the base class's option
 * stores, keyed by nameof of the property, so the key always matches the name in the matching
 * definition. The enums mirror the value lists in the definitions as typed C# values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
	[Serializable]
	public sealed class hevc_vaapi : VideoEncoderBase
	{
		/// <summary>
		/// Runs only after the static initializers, so OptionDefinitions and the device and format
		/// arrays are already built even though the arrays are declared later in the class.
		/// </summary>
		public hevc_vaapi() : base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
		{

		}

		/// <summary>
		/// Each number is 30 times the level it names, matching the level table below. For example,
		/// 5.1 maps to 153 and 6.2 maps to 186. Adding a level means adding the same pair in both
		/// places.
		/// </summary>
		public enum levelEnum : int
		{
			[Description("The 1 value")]
			_1 = 30,
			[Description("The 2 value")]
			_2 = 60,
			[Description("The 2.1 value")]
			_2_1 = 63,
			[Description("The 3 value")]
			_3 = 90,
			[Description("The 3.1 value")]
			_3_1 = 93,
			[Description("The 4 value")]
			_4 = 120,
			[Description("The 4.1 value")]
			_4_1 = 123,
			[Description("The 5 value")]
			_5 = 150,
			[Description("The 5.1 value")]
			_5_1 = 153,
			[Description("The 5.2 value")]
			_5_2 = 156,
			[Description("The 6 value")]
			_6 = 180,
			[Description("The 6.1 value")]
			_6_1 = 183,
			[Description("The 6.2 value")]
			_6_2 = 186,
		}

		/// <summary>
		/// The values 1, 2 and 4 match the profile table. The numbering is not contiguous, so a
		/// cast from an arbitrary int can give an unnamed value.
		/// </summary>
		public enum profileEnum : int
		{
			[Description("The main value")]
			main = 1,
			[Description("The main10 value")]
			main10 = 2,
			[Description("The rext value")]
			rext = 4,
		}

		/// <summary>
		/// Keep in step with the rc_mode table, whose allowed range is 0 to 6.
		/// </summary>
		public enum rc_modeEnum : int
		{
			[Description("Choose mode automatically based on other parameters")]
			auto = 0,
			[Description("Constant-quality")]
			CQP = 1,
			[Description("Constant-bitrate")]
			CBR = 2,
			[Description("Variable-bitrate")]
			VBR = 3,
			[Description("Intelligent constant-quality")]
			ICQ = 4,
			[Description("Quality-defined variable-bitrate")]
			QVBR = 5,
			[Description("Average variable-bitrate")]
			AVBR = 6,
		}

		/// <summary>
		/// Because this is a Flags enum, values can be combined bitwise. The only flag, hdr, is 1,
		/// and none (0) means no flag is set.
		/// </summary>
		[Flags]
		public enum seiEnum : int
		{
			[Description("No flag is set")]
			none = 0,
			[Description("Include HDR metadata for mastering display colour volume and content light level information")]
			hdr = 1,
		}

		public enum tierEnum : int
		{
			[Description("The main value")]
			main = 0,
			[Description("The high value")]
			high = 1,
		}

		[Description("Use low-power encoding mode (only available on some platforms; may not support all encoding features)")]
		[DefaultValue(false)]
		public bool? low_power
		{
			get { return Options.Bool[nameof(low_power)]; }
			set { Options.Bool[nameof(low_power)] = value; }
		}

		/// <summary>
		/// Accepts 0 up to int.MaxValue, matching the range in the definition.
		/// </summary>
		[Description("Distance (in I-frames) between IDR frames")]
		[DefaultValue(0)]
		public int? idr_interval
		{
			get { return Options.Int[nameof(idr_interval)]; }
			set { Options.Int[nameof(idr_interval)] = value; }
		}

		/// <summary>
		/// The definition sets the minimum to 1, the same as the default, so 0 lies outside the
		/// accepted range.
		/// </summary>
		[Description("Maximum B-frame reference depth")]
		[DefaultValue(1)]
		public int? b_depth
		{
			get { return Options.Int[nameof(b_depth)]; }
			set { Options.Int[nameof(b_depth)] = value; }
		}

		/// <summary>
		/// Stored as a plain int. The cast to and from rc_modeEnum keeps null as null.
		/// </summary>
		[Description("Set rate control mode")]
		[DefaultValue(0)]
		public rc_modeEnum? rc_mode
		{
			get { return (rc_modeEnum?)Options.Int[nameof(rc_mode)]; }
			set { Options.Int[nameof(rc_mode)] = (int?)value; }
		}

		/// <summary>
		/// The definition limits this to 0 through 52.
		/// </summary>
		[Description("Constant QP (for P-frames; scaled by qfactor/qoffset for I/B)")]
		[DefaultValue(0)]
		public int? qp
		{
			get { return Options.Int[nameof(qp)]; }
			set { Options.Int[nameof(qp)] = value; }
		}

		[Description("Include AUD")]
		[DefaultValue(false)]
		public bool? aud
		{
			get { return Options.Bool[nameof(aud)]; }
			set { Options.Bool[nameof(aud)] = value; }
		}

		/// <summary>
		/// The default of -99 is not a named profileEnum member but lies inside the definition's
		/// range of -99 to 255. Reading the default therefore yields an unnamed enum value rather
		/// than null.
		/// </summary>
		[Description("Set profile (general_profile_idc)")]
		[DefaultValue(-99)]
		public profileEnum? profile
		{
			get { return (profileEnum?)Options.Int[nameof(profile)]; }
			set { Options.Int[nameof(profile)] = (int?)value; }
		}

		[Description("Set tier (general_tier_flag)")]
		[DefaultValue(0)]
		public tierEnum? tier
		{
			get { return (tierEnum?)Options.Int[nameof(tier)]; }
			set { Options.Int[nameof(tier)] = (int?)value; }
		}

		/// <summary>
		/// As with profile, the default of -99 and any other int from -99 to 255 can come back as a
		/// levelEnum value with no named member.
		/// </summary>
		[Description("Set level (general_level_idc)")]
		[DefaultValue(-99)]
		public levelEnum? level
		{
			get { return (levelEnum?)Options.Int[nameof(level)]; }
			set { Options.Int[nameof(level)] = (int?)value; }
		}

		/// <summary>
		/// Stored as text in the flags store. ToFlagsString turns the enum into that text, and
		/// ParseAsFlags turns it back into seiEnum when read.
		/// </summary>
		[Description("Set SEI to include")]
		[DefaultValue(null)]
		public seiEnum? sei
		{
			get { return FlagsConverter.ParseAsFlags<seiEnum>(Options.Flags[nameof(sei)]); }
			set { Options.Flags[nameof(sei)] = FlagsConverter.ToFlagsString(value); }
		}

		/// <summary>
		/// Has no DefaultValue attribute, and its definition also passes null as the default.
		/// </summary>
		[Description("Tile columns x rows")]
		public Size? tiles
		{
			get { return Options.ImageSize[nameof(tiles)]; }
			set { Options.ImageSize[nameof(tiles)] = value; }
		}

		/// <summary>
		/// This table is the option metadata given to the base class. Names, defaults, ranges and
		/// descriptions here are repeated in the property attributes and the enums above, so an
		/// edit to one must be made in the other.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
			{
				new OptionDefBool(nameof(low_power), "Use low-power encoding mode (only available on some platforms; may not support all encoding features)", false, "False", ConstFlags1),
				new OptionDefInt(nameof(idr_interval), "Distance (in I-frames) between IDR frames", 0, ConstFlags1, 0, int.MaxValue),
				new OptionDefInt(nameof(b_depth), "Maximum B-frame reference depth", 1, ConstFlags1, 1, int.MaxValue),
				new OptionDefEnum(nameof(rc_mode), "Set rate control mode", 0, ConstFlags1, 0, 6, null, new EnumValueCollection
				{
					{0, "auto", "Choose mode automatically based on other parameters", ConstFlags1},
					{1, "CQP", "Constant-quality", ConstFlags1},
					{2, "CBR", "Constant-bitrate", ConstFlags1},
					{3, "VBR", "Variable-bitrate", ConstFlags1},
					{4, "ICQ", "Intelligent constant-quality", ConstFlags1},
					{5, "QVBR", "Quality-defined variable-bitrate", ConstFlags1},
					{6, "AVBR", "Average variable-bitrate", ConstFlags1},
				}),
				new OptionDefInt(nameof(qp), "Constant QP (for P-frames; scaled by qfactor/qoffset for I/B)", 0, ConstFlags1, 0, 52),
				new OptionDefBool(nameof(aud), "Include AUD", false, "False", ConstFlags1),
				new OptionDefEnum(nameof(profile), "Set profile (general_profile_idc)", -99, ConstFlags1, -99, 255, null, new EnumValueCollection
				{
					{1, "main", null, ConstFlags1},
					{2, "main10", null, ConstFlags1},
					{4, "rext", null, ConstFlags1},
				}),
				new OptionDefEnum(nameof(tier), "Set tier (general_tier_flag)", 0, ConstFlags1, 0, 1, null, new EnumValueCollection
				{
					{0, "main", null, ConstFlags1},
					{1, "high", null, ConstFlags1},
				}),
				new OptionDefEnum(nameof(level), "Set level (general_level_idc)", -99, ConstFlags1, -99, 255, null, new EnumValueCollection
				{
					{30, "1", null, ConstFlags1},
					{60, "2", null, ConstFlags1},
					{63, "2.1", null, ConstFlags1},
					{90, "3", null, ConstFlags1},
					{93, "3.1", null, ConstFlags1},
					{120, "4", null, ConstFlags1},
					{123, "4.1", null, ConstFlags1},
					{150, "5", null, ConstFlags1},
					{153, "5.1", null, ConstFlags1},
					{156, "5.2", null, ConstFlags1},
					{180, "6", null, ConstFlags1},
					{183, "6.1", null, ConstFlags1},
					{186, "6.2", null, ConstFlags1},
				}),
				new OptionDefFlags(nameof(sei), "Set SEI to include", null, ConstFlags1, new FlagValueCollection{{"hdr", "Include HDR metadata for mastering display colour volume and content light level information", ConstFlags1}}),
				new OptionDefImageSize(nameof(tiles), "Tile columns x rows", null, ConstFlags1),
			};

		/// <summary>
		/// Every option definition and enum value in this class uses this same flag pair.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;

		private const string ConstKey = "hevc_vaapi";

		private const string ConstDescription = "H.265/HEVC (VAAPI)";

		/// <summary>
		/// Marks the encoder as experimental, hybrid and delayed, and ThreadingCaps.None below
		/// declares no threading capability.
		/// </summary>
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.Experimental | GeneralCaps.Hybrid | GeneralCaps.Delay;

		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;

		/// <summary>
		/// Vaapi is the only hardware device listed for this encoder.
		/// </summary>
		private static readonly HardwareDevice[] ConstHwDevices =
			{
				HardwareDevice.Vaapi
			};

		/// <summary>
		/// Lists a single input format, little-endian yuv420p.
		/// </summary>
		private static readonly PixelFormat[] ConstPixelFormats =
			{
				new PixelFormat(ColorFormats.yuv420p, Endian.LittleEndian)
			};
	}
}
