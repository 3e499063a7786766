/*
 * Describes the libx264rgb video encoder to the rest of the library. It holds fixed constants for
 * the encoder's key, description, capability masks, hardware device list and accepted pixel
 * formats, plus a static table of options giving each one's type, default, range and flags. The
 * static constructor builds that table once, and the instance constructor hands it, with the
 * constants, to VideoEncoderBase. The typed properties are thin views over the base class's
 * Options store: each reads and writes one option by its ffmpeg-style key, so a property and
 * direct Options access with the same key touch the same value. Enum-valued options are stored as
 * integers and cast on the way in and out.
 */
using System;
using Emby.Ffmpeg.Model.Containers;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Encoders;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

#pragma warning disable 1591

namespace Emby.Ffmpeg.Lib.VideoEncoders
{
	/// <summary>
	/// Sealed, serializable encoder description that declares no instance fields of its own; every
	/// property below delegates to the Options store of the base class.
	/// </summary>
	[Serializable]
	public sealed class libx264rgb : VideoEncoderBase
	{
		#region Option Flags
		/// <summary>
		/// Same raw flag value, 0x11, that each option definition below passes inline.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = (AvOptionFlags)0x11;

		#endregion

		/// <summary>
		/// Encoder key and readable description, passed first to the base constructor.
		/// </summary>
		private const String       ConstKey           = @"libx264rgb";
		private const String       ConstDescription   = @"libx264 H.264 / AVC / MPEG-4 AVC / MPEG-4 part 10 RGB";
		/// <summary>
		/// Capability masks are kept as raw casts; the threading mask is zero, so no ThreadingCaps
		/// bits are set.
		/// </summary>
		private const GeneralCaps  ConstGeneralCaps   = (GeneralCaps)0x40a;
		private const ThreadingCaps ConstThreadingCaps = (ThreadingCaps)0x0;
		/// <summary>
		/// Empty array, so the encoder lists no hardware devices. Static readonly fields are shared
		/// by every instance rather than rebuilt per object.
		/// </summary>
		private static readonly HardwareDevice[] ConstHwDevices     = new HardwareDevice[0];
		/// <summary>
		/// Three accepted pixel formats, all with unspecified endianness, kept as raw ColorFormats
		/// casts.
		/// </summary>
		private static readonly PixelFormat[]    ConstPixelFormats  = new PixelFormat[]{new PixelFormat((ColorFormats)0x58, Endian.Unspecified), new PixelFormat((ColorFormats)0x4, Endian.Unspecified), new PixelFormat((ColorFormats)0x3, Endian.Unspecified)};
		#region Option Definitions
		/// <summary>
		/// Getter-only static auto-property, so the static constructor is the only place that can
		/// assign it; the instance constructor reads it.
		/// </summary>
		public static OptionDefCollection OptionDefinitions
		{
			get;
		}
		/// <summary>
		/// Builds the option table in a local and assigns OptionDefinitions only at the very end.
		/// C# runs this before the first instance is created or any static member is used, so the
		/// instance constructor always receives the finished table. Options are added in the order
		/// written, and each enum option is built inside its own braces so every value list can
		/// reuse the local name _1.
		/// </summary>
		static libx264rgb()
		{
			var _0 = new OptionDefCollection();
			// String options take a null default and, unlike the numeric ones, declare no minimum
			// or maximum.
			_0.Add(new OptionDefString(@"preset", @"Set the encoding preset (cf. x264 --fullhelp)", null, (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefString(@"tune", @"Tune the encoding params (cf. x264 --fullhelp)", null, (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefString(@"profile", @"Set profile restrictions (cf. x264 --fullhelp)", null, (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			// Bool definitions take a nullable default plus a text form of it: true with "True"
			// here, and null with "auto" for tri-state options such as psy further down.
			_0.Add(new OptionDefBool(@"fastfirstpass", @"Use fast settings when encoding first pass", true, @"True", (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefString(@"level", @"Specify level (as defined by Annex A)", null, (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefString(@"passlogfile", @"Filename for 2 pass stats", null, (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefString(@"wpredp", @"Weighted prediction for P-frames", null, (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefBool(@"a53cc", @"Use A53 Closed Captions (if available)", true, @"True", (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefString(@"x264opts", @"x264 options", null, (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			// Numeric definitions list default, flags, minimum and maximum in that order. For crf
			// the default -1 equals the minimum, so the default sits at the bottom edge of the
			// declared range -1..Single.MaxValue.
			_0.Add(new OptionDefFloat(@"crf", @"Select the quality for constant quality mode", -1, (AvOptionFlags)0x11, -1, Single.MaxValue)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefFloat(@"crf_max", @"In CRF mode, prevents VBV from lowering quality beyond this point.", -1, (AvOptionFlags)0x11, -1, Single.MaxValue)); //Flags (Encoding|VideoParam)
			// Same layout for an integer: default -1, declared range -1..Int32.MaxValue.
			_0.Add(new OptionDefInt(@"qp", @"Constant quantization parameter rate control method", -1, (AvOptionFlags)0x11, -1, Int32.MaxValue)); //Flags (Encoding|VideoParam)
			{
				// Each named value pairs an integer with a name and an optional description. The
				// option built from this list keeps default -1, which is not among the named
				// values 0..3.
				var _1 = new EnumValueCollection();
				_1.Add(0, @"none", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(1, @"variance", @"Variance AQ (complexity mask)", (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(2, @"autovariance", @"Auto-variance AQ", (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(3, @"autovariance-biased", @"Auto-variance AQ with bias to dark scenes", (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				// These integers must stay in step with aq_modeEnum, because the aq_mode property
				// casts stored integers straight to that enum.
				_0.Add(new OptionDefEnum(@"aq-mode", @"AQ method", -1, (AvOptionFlags)0x11, -1, Int32.MaxValue, null, _1));
			}
			_0.Add(new OptionDefFloat(@"aq-strength", @"AQ strength. Reduces blocking and blurring in flat and textured areas.", -1, (AvOptionFlags)0x11, -1, Single.MaxValue)); //Flags (Encoding|VideoParam)
			// Tri-state option: null default shown as "auto", so a caller can leave it unset as
			// well as force it on or off.
			_0.Add(new OptionDefBool(@"psy", @"Use psychovisual optimizations.", null, @"auto", (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefString(@"psy-rd", @"Strength of psychovisual optimization, in <psy-rd>:<psy-trellis> format.", null, (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefInt(@"rc-lookahead", @"Number of frames to look ahead for frametype and ratecontrol", -1, (AvOptionFlags)0x11, -1, Int32.MaxValue)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefBool(@"weightb", @"Weighted prediction for B-frames.", null, @"auto", (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			{
				var _1 = new EnumValueCollection();
				_1.Add(0, @"none", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(1, @"simple", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(2, @"smart", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_0.Add(new OptionDefEnum(@"weightp", @"Weighted prediction analysis method.", -1, (AvOptionFlags)0x11, -1, Int32.MaxValue, null, _1));
			}
			_0.Add(new OptionDefBool(@"ssim", @"Calculate and print SSIM stats.", null, @"auto", (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefBool(@"intra-refresh", @"Use Periodic Intra Refresh instead of IDR frames.", null, @"auto", (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefBool(@"bluray-compat", @"Bluray compatibility workarounds.", null, @"auto", (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			// Default and minimum are both Int32.MinValue, so unlike the -1 defaults elsewhere
			// this default lies at the far end of the full Int32 range; the DefaultValue attribute
			// on b_bias repeats it as -2147483648.
			_0.Add(new OptionDefInt(@"b-bias", @"Influences how often B-frames are used", Int32.MinValue, (AvOptionFlags)0x11, Int32.MinValue, Int32.MaxValue)); //Flags (Encoding|VideoParam)
			{
				var _1 = new EnumValueCollection();
				_1.Add(0, @"none", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(1, @"strict", @"Strictly hierarchical pyramid", (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(2, @"normal", @"Non-strict (not Blu-ray compatible)", (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_0.Add(new OptionDefEnum(@"b-pyramid", @"Keep some B-frames as references.", -1, (AvOptionFlags)0x11, -1, Int32.MaxValue, null, _1));
			}
			_0.Add(new OptionDefBool(@"mixed-refs", @"One reference per partition, as opposed to one reference per macroblock", null, @"auto", (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefBool(@"8x8dct", @"High profile 8x8 transform.", null, @"auto", (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			// The only definition here with an empty description string; the fast_pskip property
			// supplies its own attribute text.
			_0.Add(new OptionDefBool(@"fast-pskip", @"", null, @"auto", (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefBool(@"aud", @"Use access unit delimiters.", null, @"auto", (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefBool(@"mbtree", @"Use macroblock tree ratecontrol.", null, @"auto", (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefString(@"deblock", @"Loop filter parameters, in <alpha:beta> form.", null, (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefFloat(@"cplxblur", @"Reduce fluctuations in QP (before curve compression)", -1, (AvOptionFlags)0x11, -1, Single.MaxValue)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefString(@"partitions", @"A comma-separated list of partitions to consider. Possible values: p8x8, p4x4, b8x8, i8x8, i4x4, none, all", null, (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			{
				var _1 = new EnumValueCollection();
				_1.Add(0, @"none", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(1, @"spatial", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(2, @"temporal", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(3, @"auto", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_0.Add(new OptionDefEnum(@"direct-pred", @"Direct MV prediction mode", -1, (AvOptionFlags)0x11, -1, Int32.MaxValue, null, _1));
			}
			// Plain integer in bytes, with default -1 at the bottom of its declared range.
			_0.Add(new OptionDefInt(@"slice-max-size", @"Limit the size of each slice in bytes", -1, (AvOptionFlags)0x11, -1, Int32.MaxValue)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefString(@"stats", @"Filename for 2 pass stats", null, (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			{
				var _1 = new EnumValueCollection();
				_1.Add(0, @"none", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(1, @"vbr", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(2, @"cbr", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				// Declared range -1..Int32.MaxValue is wider than the named values 0..2.
				_0.Add(new OptionDefEnum(@"nal-hrd", @"Signal HRD information (requires vbv-bufsize; cbr not allowed in .mp4)", -1, (AvOptionFlags)0x11, -1, Int32.MaxValue, null, _1));
			}
			// Declared as a plain integer with range -1..480 rather than as an enum, so the
			// allowed class numbers appear only in the description text.
			_0.Add(new OptionDefInt(@"avcintra-class", @"AVC-Intra class 50/100/200/300/480", -1, (AvOptionFlags)0x11, -1, 480)); //Flags (Encoding|VideoParam)
			{
				var _1 = new EnumValueCollection();
				_1.Add(0, @"dia", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(1, @"hex", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(2, @"umh", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(3, @"esa", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(4, @"tesa", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				// Range -1..4 matches the five named values 0..4 plus the -1 default.
				_0.Add(new OptionDefEnum(@"me_method", @"Set motion estimation method", -1, (AvOptionFlags)0x11, -1, 4, null, _1));
			}
			{
				var _1 = new EnumValueCollection();
				_1.Add(0, @"dia", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(1, @"hex", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(2, @"umh", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(3, @"esa", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(4, @"tesa", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				// Repeats the same five names and range under a separate key, motion-est. The
				// me_method and motion_est properties read and write these two entries
				// independently.
				_0.Add(new OptionDefEnum(@"motion-est", @"Set motion estimation method", -1, (AvOptionFlags)0x11, -1, 4, null, _1));
			}
			// Default false, with text form "False".
			_0.Add(new OptionDefBool(@"forced-idr", @"If forcing keyframes, force them as IDR frames.", false, @"False", (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			{
				var _1 = new EnumValueCollection();
				// -1 is both a named value and the option's default and minimum. vlc and ac reuse
				// the integers 0 and 1 of cavlc and cabac, so the declared range -1..1 covers all
				// five names.
				_1.Add(-1, @"default", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(0, @"cavlc", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(1, @"cabac", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(0, @"vlc", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_1.Add(1, @"ac", null, (AvOptionFlags)0x11); //Flags (Encoding|VideoParam)
				_0.Add(new OptionDefEnum(@"coder", @"Coder type", -1, (AvOptionFlags)0x11, -1, 1, null, _1));
			}
			// Small plain integer range -1..2, not backed by an enum.
			_0.Add(new OptionDefInt(@"b_strategy", @"Strategy to choose between I/P/B-frames", -1, (AvOptionFlags)0x11, -1, 2)); //Flags (Encoding|VideoParam)
			// Full Int32 range with default 0; this is the only integer option here whose default
			// is neither -1 nor Int32.MinValue.
			_0.Add(new OptionDefInt(@"chromaoffset", @"QP difference between chroma and luma", 0, (AvOptionFlags)0x11, Int32.MinValue, Int32.MaxValue)); //Flags (Encoding|VideoParam)
			// Default -1 but minimum Int32.MinValue, so values below -1, such as -5, are inside
			// the declared range, unlike crf or qp where -1 is the floor.
			_0.Add(new OptionDefInt(@"sc_threshold", @"Scene change threshold", -1, (AvOptionFlags)0x11, Int32.MinValue, Int32.MaxValue)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefInt(@"noise_reduction", @"Noise reduction", -1, (AvOptionFlags)0x11, Int32.MinValue, Int32.MaxValue)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefBool(@"udu_sei", @"Use user data unregistered SEI if available", false, @"False", (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			_0.Add(new OptionDefString(@"x264-params", @"Override the x264 configuration using a :-separated list of key=value parameters", null, (AvOptionFlags)0x11)); //Flags (Encoding|VideoParam)
			// Publishing the finished collection is the last step, after every entry above has
			// been added.
			OptionDefinitions = _0;
		}

		#region aq_modeEnum enum
		/// <summary>
		/// Mirrors the aq-mode value list with the same integers. The hyphen in autovariance-biased
		/// becomes an underscore because C# identifiers cannot contain hyphens.
		/// </summary>
		public enum aq_modeEnum : int
		{
			[System.ComponentModel.Description("The none value")]
			none = 0,
			[System.ComponentModel.Description("Variance AQ (complexity mask)")]
			variance = 1,
			[System.ComponentModel.Description("Auto-variance AQ")]
			autovariance = 2,
			[System.ComponentModel.Description("Auto-variance AQ with bias to dark scenes")]
			autovariance_biased = 3,
		}

		#endregion

		/// <summary>
		/// Reads the integer stored under aq-mode and casts it; a null from the indexer becomes a
		/// null enum. The cast does not check membership, so a stored -1, the table default, comes
		/// back as (aq_modeEnum)(-1), which has no name.
		/// </summary>
		[System.ComponentModel.Description("AQ method")]
		[System.ComponentModel.DefaultValue(-1)]
		public aq_modeEnum? aq_mode
		{
			get
			{
				Int32? _0 = Options.Int["aq-mode"];
				return _0.HasValue ? (aq_modeEnum?) _0.Value : null;
			}
			set
			{
				// Null is written through as null; otherwise the enum's underlying int is stored.
				Options.Int["aq-mode"] = value.HasValue ? (Int32?) value.Value : null;
			}
		}

		#region b_pyramidEnum enum
		/// <summary>
		/// Mirrors the b-pyramid value list, 0..2.
		/// </summary>
		public enum b_pyramidEnum : int
		{
			[System.ComponentModel.Description("The none value")]
			none = 0,
			[System.ComponentModel.Description("Strictly hierarchical pyramid")]
			strict = 1,
			[System.ComponentModel.Description("Non-strict (not Blu-ray compatible)")]
			normal = 2,
		}

		#endregion

		/// <summary>
		/// Same int-to-enum round trip as aq_mode, under the b-pyramid key.
		/// </summary>
		[System.ComponentModel.Description("Keep some B-frames as references.")]
		[System.ComponentModel.DefaultValue(-1)]
		public b_pyramidEnum? b_pyramid
		{
			get
			{
				Int32? _0 = Options.Int["b-pyramid"];
				return _0.HasValue ? (b_pyramidEnum?) _0.Value : null;
			}
			set
			{
				Options.Int["b-pyramid"] = value.HasValue ? (Int32?) value.Value : null;
			}
		}

		#region coderEnum enum
		public enum coderEnum : int
		{
			[System.ComponentModel.Description("The default value")]
			@default = -1,
			[System.ComponentModel.Description("The cavlc value")]
			cavlc = 0,
			[System.ComponentModel.Description("The cabac value")]
			cabac = 1,
			[System.ComponentModel.Description("The vlc value")]
			vlc = 0,
			[System.ComponentModel.Description("The ac value")]
			ac = 1,
		}

		#endregion

		[System.ComponentModel.Description("Coder type")]
		[System.ComponentModel.DefaultValue(-1)]
		public coderEnum? coder
		{
			get
			{
				Int32? _0 = Options.Int["coder"];
				return _0.HasValue ? (coderEnum?) _0.Value : null;
			}
			set
			{
				Options.Int["coder"] = value.HasValue ? (Int32?) value.Value : null;
			}
		}

		#region direct_predEnum enum
		/// <summary>
		/// auto is the named value 3; the table default -1 is not a member.
		/// </summary>
		public enum direct_predEnum : int
		{
			[System.ComponentModel.Description("The none value")]
			none = 0,
			[System.ComponentModel.Description("The spatial value")]
			spatial = 1,
			[System.ComponentModel.Description("The temporal value")]
			temporal = 2,
			[System.ComponentModel.Description("The auto value")]
			auto = 3,
		}

		#endregion

		/// <summary>
		/// Int-to-enum view of direct-pred, with no range check in the cast.
		/// </summary>
		[System.ComponentModel.Description("Direct MV prediction mode")]
		[System.ComponentModel.DefaultValue(-1)]
		public direct_predEnum? direct_pred
		{
			get
			{
				Int32? _0 = Options.Int["direct-pred"];
				return _0.HasValue ? (direct_predEnum?) _0.Value : null;
			}
			set
			{
				Options.Int["direct-pred"] = value.HasValue ? (Int32?) value.Value : null;
			}
		}

		#region me_methodEnum enum
		/// <summary>
		/// Same five values as the me_method list in the option table.
		/// </summary>
		public enum me_methodEnum : int
		{
			[System.ComponentModel.Description("The dia value")]
			dia = 0,
			[System.ComponentModel.Description("The hex value")]
			hex = 1,
			[System.ComponentModel.Description("The umh value")]
			umh = 2,
			[System.ComponentModel.Description("The esa value")]
			esa = 3,
			[System.ComponentModel.Description("The tesa value")]
			tesa = 4,
		}

		#endregion

		/// <summary>
		/// Reads and writes only the me_method key; motion_est is stored separately.
		/// </summary>
		[System.ComponentModel.Description("Set motion estimation method")]
		[System.ComponentModel.DefaultValue(-1)]
		public me_methodEnum? me_method
		{
			get
			{
				Int32? _0 = Options.Int["me_method"];
				return _0.HasValue ? (me_methodEnum?) _0.Value : null;
			}
			set
			{
				Options.Int["me_method"] = value.HasValue ? (Int32?) value.Value : null;
			}
		}

		#region motion_estEnum enum
		/// <summary>
		/// Identical members to me_methodEnum but a distinct type, so values of the two enums do
		/// not convert implicitly.
		/// </summary>
		public enum motion_estEnum : int
		{
			[System.ComponentModel.Description("The dia value")]
			dia = 0,
			[System.ComponentModel.Description("The hex value")]
			hex = 1,
			[System.ComponentModel.Description("The umh value")]
			umh = 2,
			[System.ComponentModel.Description("The esa value")]
			esa = 3,
			[System.ComponentModel.Description("The tesa value")]
			tesa = 4,
		}

		#endregion

		/// <summary>
		/// Reads and writes only the motion-est key, so setting it leaves me_method as it was in
		/// this class's view.
		/// </summary>
		[System.ComponentModel.Description("Set motion estimation method")]
		[System.ComponentModel.DefaultValue(-1)]
		public motion_estEnum? motion_est
		{
			get
			{
				Int32? _0 = Options.Int["motion-est"];
				return _0.HasValue ? (motion_estEnum?) _0.Value : null;
			}
			set
			{
				Options.Int["motion-est"] = value.HasValue ? (Int32?) value.Value : null;
			}
		}

		#region nal_hrdEnum enum
		/// <summary>
		/// Mirrors the nal-hrd value list, 0..2.
		/// </summary>
		public enum nal_hrdEnum : int
		{
			[System.ComponentModel.Description("The none value")]
			none = 0,
			[System.ComponentModel.Description("The vbr value")]
			vbr = 1,
			[System.ComponentModel.Description("The cbr value")]
			cbr = 2,
		}

		#endregion

		/// <summary>
		/// Int-to-enum view of nal-hrd.
		/// </summary>
		[System.ComponentModel.Description("Signal HRD information (requires vbv-bufsize; cbr not allowed in .mp4)")]
		[System.ComponentModel.DefaultValue(-1)]
		public nal_hrdEnum? nal_hrd
		{
			get
			{
				Int32? _0 = Options.Int["nal-hrd"];
				return _0.HasValue ? (nal_hrdEnum?) _0.Value : null;
			}
			set
			{
				Options.Int["nal-hrd"] = value.HasValue ? (Int32?) value.Value : null;
			}
		}

		#region weightpEnum enum
		/// <summary>
		/// Mirrors the weightp value list, 0..2.
		/// </summary>
		public enum weightpEnum : int
		{
			[System.ComponentModel.Description("The none value")]
			none = 0,
			[System.ComponentModel.Description("The simple value")]
			simple = 1,
			[System.ComponentModel.Description("The smart value")]
			smart = 2,
		}

		#endregion

		/// <summary>
		/// Int-to-enum view of weightp.
		/// </summary>
		[System.ComponentModel.Description("Weighted prediction analysis method.")]
		[System.ComponentModel.DefaultValue(-1)]
		public weightpEnum? weightp
		{
			get
			{
				Int32? _0 = Options.Int["weightp"];
				return _0.HasValue ? (weightpEnum?) _0.Value : null;
			}
			set
			{
				Options.Int["weightp"] = value.HasValue ? (Int32?) value.Value : null;
			}
		}
		#endregion

		/// <summary>
		/// Passes the shared constants and the static option table to the base. Every instance
		/// receives the same OptionDefinitions reference, and the static constructor has already
		/// filled it by the time this runs.
		/// </summary>
		public libx264rgb()
			: base(ConstKey, ConstDescription, ConstGeneralCaps, ConstThreadingCaps, ConstHwDevices, ConstPixelFormats, OptionDefinitions)
		{
		}

		/// <summary>
		/// String options are stored and returned as given; this class passes the text through
		/// unchanged, with no validation.
		/// </summary>
		[System.ComponentModel.Description("Set the encoding preset (cf. x264 --fullhelp)")]
		[System.ComponentModel.DefaultValue(null)]
		public String preset
		{
			get
			{
				return Options.String["preset"];
			}
			set
			{
				Options.String["preset"] = value;
			}
		}

		[System.ComponentModel.Description("Tune the encoding params (cf. x264 --fullhelp)")]
		public String tune
		{
			get
			{
				return Options.String["tune"];
			}
			set
			{
				Options.String["tune"] = value;
			}
		}

		[System.ComponentModel.Description("Set profile restrictions (cf. x264 --fullhelp)")]
		public String profile
		{
			get
			{
				return Options.String["profile"];
			}
			set
			{
				Options.String["profile"] = value;
			}
		}

		/// <summary>
		/// Nullable bool: the Bool indexer takes and returns bool?, so null can be stored as well
		/// as true or false.
		/// </summary>
		[System.ComponentModel.Description("Use fast settings when encoding first pass")]
		[System.ComponentModel.DefaultValue(true)]
		public bool? fastfirstpass
		{
			get
			{
				return Options.Bool["fastfirstpass"];
			}
			set
			{
				Options.Bool["fastfirstpass"] = value;
			}
		}

		[System.ComponentModel.Description("Specify level (as defined by Annex A)")]
		public String level
		{
			get
			{
				return Options.String["level"];
			}
			set
			{
				Options.String["level"] = value;
			}
		}

		[System.ComponentModel.Description("Filename for 2 pass stats")]
		public String passlogfile
		{
			get
			{
				return Options.String["passlogfile"];
			}
			set
			{
				Options.String["passlogfile"] = value;
			}
		}

		[System.ComponentModel.Description("Weighted prediction for P-frames")]
		public String wpredp
		{
			get
			{
				return Options.String["wpredp"];
			}
			set
			{
				Options.String["wpredp"] = value;
			}
		}

		/// <summary>
		/// Same tri-value bool view; the table default is true.
		/// </summary>
		[System.ComponentModel.Description("Use A53 Closed Captions (if available)")]
		[System.ComponentModel.DefaultValue(true)]
		public bool? a53cc
		{
			get
			{
				return Options.Bool["a53cc"];
			}
			set
			{
				Options.Bool["a53cc"] = value;
			}
		}

		[System.ComponentModel.Description("X264 options")]
		public String x264opts
		{
			get
			{
				return Options.String["x264opts"];
			}
			set
			{
				Options.String["x264opts"] = value;
			}
		}

		/// <summary>
		/// Float view of crf; the table default -1 is also the declared minimum.
		/// </summary>
		[System.ComponentModel.Description("Select the quality for constant quality mode")]
		[System.ComponentModel.DefaultValue(-1)]
		public Single? crf
		{
			get
			{
				return Options.Float["crf"];
			}
			set
			{
				Options.Float["crf"] = value;
			}
		}

		/// <summary>
		/// Float view of crf_max, with the same -1 default and floor as crf.
		/// </summary>
		[System.ComponentModel.Description("In CRF mode, prevents VBV from lowering quality beyond this point.")]
		[System.ComponentModel.DefaultValue(-1)]
		public Single? crf_max
		{
			get
			{
				return Options.Float["crf_max"];
			}
			set
			{
				Options.Float["crf_max"] = value;
			}
		}

		/// <summary>
		/// Integer view of qp, with no conversion on the way in or out.
		/// </summary>
		[System.ComponentModel.Description("Constant quantization parameter rate control method")]
		[System.ComponentModel.DefaultValue(-1)]
		public Int32? qp
		{
			get
			{
				return Options.Int["qp"];
			}
			set
			{
				Options.Int["qp"] = value;
			}
		}

		/// <summary>
		/// The property name uses an underscore where the key uses a hyphen; the key string is what
		/// matters when reading through Options directly.
		/// </summary>
		[System.ComponentModel.Description("AQ strength. Reduces blocking and blurring in flat and textured areas.")]
		[System.ComponentModel.DefaultValue(-1)]
		public Single? aq_strength
		{
			get
			{
				return Options.Float["aq-strength"];
			}
			set
			{
				Options.Float["aq-strength"] = value;
			}
		}

		/// <summary>
		/// Tri-state: null is the default, and the table shows it as "auto".
		/// </summary>
		[System.ComponentModel.Description("Use psychovisual optimizations.")]
		[System.ComponentModel.DefaultValue(null)]
		public bool? psy
		{
			get
			{
				return Options.Bool["psy"];
			}
			set
			{
				Options.Bool["psy"] = value;
			}
		}

		/// <summary>
		/// A single string holding both strengths separated by a colon, for example "1.0:0.15";
		/// nothing here parses it.
		/// </summary>
		[System.ComponentModel.Description("Strength of psychovisual optimization, in <psy-rd>:<psy-trellis> format.")]
		public String psy_rd
		{
			get
			{
				return Options.String["psy-rd"];
			}
			set
			{
				Options.String["psy-rd"] = value;
			}
		}

		/// <summary>
		/// Integer count of frames; -1 is both the default and the declared minimum.
		/// </summary>
		[System.ComponentModel.Description("Number of frames to look ahead for frametype and ratecontrol")]
		[System.ComponentModel.DefaultValue(-1)]
		public Int32? rc_lookahead
		{
			get
			{
				return Options.Int["rc-lookahead"];
			}
			set
			{
				Options.Int["rc-lookahead"] = value;
			}
		}

		[System.ComponentModel.Description("Weighted prediction for B-frames.")]
		[System.ComponentModel.DefaultValue(null)]
		public bool? weightb
		{
			get
			{
				return Options.Bool["weightb"];
			}
			set
			{
				Options.Bool["weightb"] = value;
			}
		}

		[System.ComponentModel.Description("Calculate and print SSIM stats.")]
		[System.ComponentModel.DefaultValue(null)]
		public bool? ssim
		{
			get
			{
				return Options.Bool["ssim"];
			}
			set
			{
				Options.Bool["ssim"] = value;
			}
		}

		[System.ComponentModel.Description("Use Periodic Intra Refresh instead of IDR frames.")]
		[System.ComponentModel.DefaultValue(null)]
		public bool? intra_refresh
		{
			get
			{
				return Options.Bool["intra-refresh"];
			}
			set
			{
				Options.Bool["intra-refresh"] = value;
			}
		}

		[System.ComponentModel.Description("Bluray compatibility workarounds.")]
		[System.ComponentModel.DefaultValue(null)]
		public bool? bluray_compat
		{
			get
			{
				return Options.Bool["bluray-compat"];
			}
			set
			{
				Options.Bool["bluray-compat"] = value;
			}
		}

		/// <summary>
		/// The DefaultValue literal -2147483648 is Int32.MinValue, matching the table default.
		/// </summary>
		[System.ComponentModel.Description("Influences how often B-frames are used")]
		[System.ComponentModel.DefaultValue(-2147483648)]
		public Int32? b_bias
		{
			get
			{
				return Options.Int["b-bias"];
			}
			set
			{
				Options.Int["b-bias"] = value;
			}
		}

		[System.ComponentModel.Description("One reference per partition, as opposed to one reference per macroblock")]
		[System.ComponentModel.DefaultValue(null)]
		public bool? mixed_refs
		{
			get
			{
				return Options.Bool["mixed-refs"];
			}
			set
			{
				Options.Bool["mixed-refs"] = value;
			}
		}

		/// <summary>
		/// Named Dct8x8 because a C# identifier cannot start with a digit; it maps to the 8x8dct
		/// key.
		/// </summary>
		[System.ComponentModel.Description("High profile 8x8 transform.")]
		[System.ComponentModel.DefaultValue(null)]
		public bool? Dct8x8
		{
			get
			{
				return Options.Bool["8x8dct"];
			}
			set
			{
				Options.Bool["8x8dct"] = value;
			}
		}

		/// <summary>
		/// The attribute text here differs from the empty description in the option table.
		/// </summary>
		[System.ComponentModel.Description("The fast-pskip")]
		[System.ComponentModel.DefaultValue(null)]
		public bool? fast_pskip
		{
			get
			{
				return Options.Bool["fast-pskip"];
			}
			set
			{
				Options.Bool["fast-pskip"] = value;
			}
		}

		[System.ComponentModel.Description("Use access unit delimiters.")]
		[System.ComponentModel.DefaultValue(null)]
		public bool? aud
		{
			get
			{
				return Options.Bool["aud"];
			}
			set
			{
				Options.Bool["aud"] = value;
			}
		}

		[System.ComponentModel.Description("Use macroblock tree ratecontrol.")]
		[System.ComponentModel.DefaultValue(null)]
		public bool? mbtree
		{
			get
			{
				return Options.Bool["mbtree"];
			}
			set
			{
				Options.Bool["mbtree"] = value;
			}
		}

		/// <summary>
		/// Colon-separated pair such as "0:0", stored as plain text.
		/// </summary>
		[System.ComponentModel.Description("Loop filter parameters, in <alpha:beta> form.")]
		public String deblock
		{
			get
			{
				return Options.String["deblock"];
			}
			set
			{
				Options.String["deblock"] = value;
			}
		}

		[System.ComponentModel.Description("Reduce fluctuations in QP (before curve compression)")]
		[System.ComponentModel.DefaultValue(-1)]
		public Single? cplxblur
		{
			get
			{
				return Options.Float["cplxblur"];
			}
			set
			{
				Options.Float["cplxblur"] = value;
			}
		}

		/// <summary>
		/// Comma-separated list such as "p8x8,i4x4", stored as plain text.
		/// </summary>
		[System.ComponentModel.Description("A comma-separated list of partitions to consider. Possible values: p8x8, p4x4, b8x8, i8x8, i4x4, none, all")]
		public String partitions
		{
			get
			{
				return Options.String["partitions"];
			}
			set
			{
				Options.String["partitions"] = value;
			}
		}

		/// <summary>
		/// Byte limit per slice; -1 is both the default and the minimum.
		/// </summary>
		[System.ComponentModel.Description("Limit the size of each slice in bytes")]
		[System.ComponentModel.DefaultValue(-1)]
		public Int32? slice_max_size
		{
			get
			{
				return Options.Int["slice-max-size"];
			}
			set
			{
				Options.Int["slice-max-size"] = value;
			}
		}

		/// <summary>
		/// Same description as passlogfile but a different key, so the two are independent entries.
		/// </summary>
		[System.ComponentModel.Description("Filename for 2 pass stats")]
		public String stats
		{
			get
			{
				return Options.String["stats"];
			}
			set
			{
				Options.String["stats"] = value;
			}
		}

		/// <summary>
		/// Plain integer; any value in -1..480 fits the declared range, not only the listed
		/// classes.
		/// </summary>
		[System.ComponentModel.Description("AVC-Intra class 50/100/200/300/480")]
		[System.ComponentModel.DefaultValue(-1)]
		public Int32? avcintra_class
		{
			get
			{
				return Options.Int["avcintra-class"];
			}
			set
			{
				Options.Int["avcintra-class"] = value;
			}
		}

		/// <summary>
		/// Nullable bool whose table default is false.
		/// </summary>
		[System.ComponentModel.Description("If forcing keyframes, force them as IDR frames.")]
		[System.ComponentModel.DefaultValue(false)]
		public bool? forced_idr
		{
			get
			{
				return Options.Bool["forced-idr"];
			}
			set
			{
				Options.Bool["forced-idr"] = value;
			}
		}

		/// <summary>
		/// Declared range -1..2 in the table; the property itself does not check it.
		/// </summary>
		[System.ComponentModel.Description("Strategy to choose between I/P/B-frames")]
		[System.ComponentModel.DefaultValue(-1)]
		public Int32? b_strategy
		{
			get
			{
				return Options.Int["b_strategy"];
			}
			set
			{
				Options.Int["b_strategy"] = value;
			}
		}

		/// <summary>
		/// Default 0, the full Int32 range is allowed, and negative offsets are within range.
		/// </summary>
		[System.ComponentModel.Description("QP difference between chroma and luma")]
		[System.ComponentModel.DefaultValue(0)]
		public Int32? chromaoffset
		{
			get
			{
				return Options.Int["chromaoffset"];
			}
			set
			{
				Options.Int["chromaoffset"] = value;
			}
		}

		/// <summary>
		/// Default -1, but the declared minimum is Int32.MinValue.
		/// </summary>
		[System.ComponentModel.Description("Scene change threshold")]
		[System.ComponentModel.DefaultValue(-1)]
		public Int32? sc_threshold
		{
			get
			{
				return Options.Int["sc_threshold"];
			}
			set
			{
				Options.Int["sc_threshold"] = value;
			}
		}

		/// <summary>
		/// Default -1, but the declared minimum is Int32.MinValue, as with sc_threshold.
		/// </summary>
		[System.ComponentModel.Description("Noise reduction")]
		[System.ComponentModel.DefaultValue(-1)]
		public Int32? noise_reduction
		{
			get
			{
				return Options.Int["noise_reduction"];
			}
			set
			{
				Options.Int["noise_reduction"] = value;
			}
		}

		/// <summary>
		/// Nullable bool whose table default is false.
		/// </summary>
		[System.ComponentModel.Description("Use user data unregistered SEI if available")]
		[System.ComponentModel.DefaultValue(false)]
		public bool? udu_sei
		{
			get
			{
				return Options.Bool["udu_sei"];
			}
			set
			{
				Options.Bool["udu_sei"] = value;
			}
		}

		/// <summary>
		/// A colon-separated key=value list such as "keyint=60:bframes=3", stored as one string and
		/// not split here.
		/// </summary>
		[System.ComponentModel.Description("Override the x264 configuration using a :-separated list of key=value parameters")]
		public String x264_params
		{
			get
			{
				return Options.String["x264-params"];
			}
			set
			{
				Options.String["x264-params"] = value;
			}
		}
	}

	#pragma warning restore 1591
}
