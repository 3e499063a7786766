/*
 * Describes the libaom AV1 video encoder to the wider encoder model. A fixed key, description,
 * capability flags, an empty hardware device list, fifteen accepted pixel formats and a static
 * table of option definitions are all handed to VideoEncoderBase when an instance is built. Each
 * option in that table is then exposed as a typed property that reads and writes the inherited
 * Options store under the same hyphenated key, so the table and the properties must agree on every
 * key and value kind. Enum options are stored as integers or flag strings and converted on every
 * get and set, using nested enums whose numbers line up with the table's enum entries.
 */
using System;
using System.Collections.Generic;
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
	/// <summary>
	/// Marked serializable; the class adds only static and constant fields, so any per-instance
	/// state is whatever the inherited Options store holds.
	/// </summary>
	[Serializable]
	public sealed class libaom_av1 : VideoEncoderBase
	{
		/// <summary>
		/// Encoding together with VideoParam is the flag pair carried by every entry and every enum
		/// or flag value in OptionDefinitions; the table spells the pair out on each entry instead
		/// of referring to this constant.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.VideoParam;
		/// <summary>
		/// These four values are repeated as literals in the constructor call, so an edit here
		/// alone does not reach the base class. ConstHwDevices and ConstPixelFormats, by contrast,
		/// are passed by reference.
		/// </summary>
		private const string ConstKey = "libaom-av1";
		private const string ConstDescription = "libaom AV1";
		private const GeneralCaps ConstGeneralCaps = GeneralCaps.DrawHorizBand | GeneralCaps.Delay | GeneralCaps.FrameThreads;
		private const ThreadingCaps ConstThreadingCaps = ThreadingCaps.None;
		/// <summary>
		/// The encoder is registered with no hardware devices; Array.Empty hands back a shared
		/// zero-length array.
		/// </summary>
		private static readonly HardwareDevice[] ConstHwDevices = Array.Empty<HardwareDevice>();
		/// <summary>
		/// The declared length of 15 must equal the number of initializers or the code will not
		/// compile. The list holds yuv420p, yuv422p, yuv444p, gbrp and gray at 8 bits, plus each of
		/// them again at 10 and 12 bits. Formats deeper than 8 bits are tagged LittleEndian, while
		/// the one-byte-per-sample formats use Endian.Unspecified because a single byte has no byte
		/// order.
		/// </summary>
		private static readonly PixelFormat[] ConstPixelFormats = new PixelFormat[15] {
			new PixelFormat(ColorFormats.yuv420p, Endian.Unspecified), new PixelFormat(ColorFormats.yuv422p, Endian.Unspecified), new PixelFormat(ColorFormats.yuv444p, Endian.Unspecified), new PixelFormat(ColorFormats.gbrp, Endian.Unspecified), new PixelFormat(ColorFormats.yuv420p10, Endian.LittleEndian), new PixelFormat(ColorFormats.yuv422p10, Endian.LittleEndian), new PixelFormat(ColorFormats.yuv444p10, Endian.LittleEndian), new PixelFormat(ColorFormats.yuv420p12, Endian.LittleEndian), new PixelFormat(ColorFormats.yuv422p12, Endian.LittleEndian), new PixelFormat(ColorFormats.yuv444p12, Endian.LittleEndian), new PixelFormat(ColorFormats.gbrp10, Endian.LittleEndian), new PixelFormat(ColorFormats.gbrp12, Endian.LittleEndian), new PixelFormat(ColorFormats.gray, Endian.Unspecified), new PixelFormat(ColorFormats.gray10, Endian.LittleEndian), new PixelFormat(ColorFormats.gray12, Endian.LittleEndian)
		};

		/// <summary>
		/// Member order gives none 0, variance 1, complexity 2 and cyclic 3, the same numbers the
		/// aq-mode definition assigns to those names; the aq_mode property depends on that by
		/// casting the stored integer directly.
		/// </summary>
		public enum aq_modeEnum
		{
			[Description("Aq not used")]
			none,
			[Description("Variance based Aq")]
			variance,
			[Description("Complexity based Aq")]
			complexity,
			[Description("Cyclic Refresh Aq")]
			cyclic
		}

		/// <summary>
		/// Backs the error-resilience option, which lives as a string in the Flags store and passes
		/// through FlagsConverter on each get and set. none is the zero value and default has value
		/// 1, the only flag name listed in the option's FlagValueCollection.
		/// </summary>
		[Flags]
		public enum error_resilienceEnum
		{
			[Description("No flag is set")]
			none = 0,
			[Description("Improve resiliency against losses of whole frames")]
			@default = 1
		}

		/// <summary>
		/// Member order gives psnr 0 and ssim 1, matching the tune definition, whose range of -1 to
		/// 1 adds only its -1 default beyond these two.
		/// </summary>
		public enum tuneEnum
		{
			[Description("The psnr value")]
			psnr,
			[Description("The ssim value")]
			ssim
		}

		/// <summary>
		/// good, realtime and allintra take 0, 1 and 2, matching the usage definition. That
		/// definition allows values up to int.MaxValue, so a stored number above 2 comes back from
		/// the usage property as an unnamed usageEnum value rather than being rejected.
		/// </summary>
		public enum usageEnum
		{
			[Description("Good quality")]
			good,
			[Description("Realtime encoding")]
			realtime,
			[Description("All Intra encoding")]
			allintra
		}

		/// <summary>
		/// Built once and shared by every instance; the constructor passes it to VideoEncoderBase.
		/// Integer entries read as key, help text, default, flags, minimum and maximum, and many
		/// use -1 as both default and minimum. Boolean entries carry a null default with the text
		/// "auto", except still-picture, which defaults to false. Each key here is the exact string
		/// a property below indexes Options with, so renaming one side alone breaks the link.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
		{
			new OptionDefInt("cpu-used", "Quality/Speed ratio modifier", 1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, 8),
			new OptionDefInt("auto-alt-ref", "Enable use of alternate reference frames (2-pass only)", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, 2),
			new OptionDefInt("lag-in-frames", "Number of frames to look ahead at for alternate reference frame selection", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, int.MaxValue),
			new OptionDefInt("arnr-max-frames", "altref noise reduction max frame count", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, int.MaxValue),
			new OptionDefInt("arnr-strength", "altref noise reduction filter strength", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, 6),
			new OptionDefEnum("aq-mode", "adaptive quantization mode", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, 4,
				null,
				new EnumValueCollection
				{
					{ 0, "none", "Aq not used", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
					{ 1, "variance", "Variance based Aq", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
					{ 2, "complexity", "Complexity based Aq", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
					{ 3, "cyclic", "Cyclic Refresh Aq", AvOptionFlags.Encoding | AvOptionFlags.VideoParam }
				}),
			new OptionDefFlags("error-resilience", "Error resilience configuration", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, new FlagValueCollection
			{
				{ "default", "Improve resiliency against losses of whole frames", AvOptionFlags.Encoding | AvOptionFlags.VideoParam }
			}),
			new OptionDefInt("crf", "Select the quality for constant quality mode", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, 63),
			new OptionDefInt("static-thresh", "A change threshold on blocks below which they will be skipped by the encoder", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, int.MaxValue),
			new OptionDefInt("drop-threshold", "Frame drop threshold", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, int.MinValue, int.MaxValue),
			new OptionDefInt("denoise-noise-level", "Amount of noise to be removed", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, int.MaxValue),
			new OptionDefInt("denoise-block-size", "Denoise block size", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, int.MaxValue),
			new OptionDefInt("undershoot-pct", "Datarate undershoot (min) target (%)", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, 100),
			new OptionDefInt("overshoot-pct", "Datarate overshoot (max) target (%)", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, 1000),
			new OptionDefInt("minsection-pct", "GOP min bitrate (% of target)", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, 100),
			new OptionDefInt("maxsection-pct", "GOP max bitrate (% of target)", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, 5000),
			new OptionDefBool("frame-parallel", "Enable frame parallel decodability features", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefImageSize("tiles", "Tile columns x rows", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefInt("tile-columns", "Log2 of number of tile columns to use", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, 6),
			new OptionDefInt("tile-rows", "Log2 of number of tile rows to use", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, 6),
			new OptionDefBool("row-mt", "Enable row based multi-threading", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-cdef", "Enable CDEF filtering", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-global-motion", "Enable global motion", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-intrabc", "Enable intra block copy prediction mode", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-restoration", "Enable Loop Restoration filtering", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefEnum("usage", "Quality and compression efficiency vs speed trade-off", 0, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, 0, int.MaxValue,
				null,
				new EnumValueCollection
				{
					{ 0, "good", "Good quality", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
					{ 1, "realtime", "Realtime encoding", AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
					{ 2, "allintra", "All Intra encoding", AvOptionFlags.Encoding | AvOptionFlags.VideoParam }
				}),
			new OptionDefEnum("tune", "The metric that the encoder tunes for. Automatically chosen by the encoder by default", -1, AvOptionFlags.Encoding | AvOptionFlags.VideoParam, -1, 1,
				null,
				new EnumValueCollection
				{
					{ 0, "psnr", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam },
					{ 1, "ssim", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam }
				}),
			new OptionDefBool("still-picture", "Encode in single frame mode (typically used for still AVIF images).", false, "False", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-rect-partitions", "Enable rectangular partitions", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-1to4-partitions", "Enable 1:4/4:1 partitions", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-ab-partitions", "Enable ab shape partitions", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-angle-delta", "Enable angle delta intra prediction", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-cfl-intra", "Enable chroma predicted from luma intra prediction", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-filter-intra", "Enable filter intra predictor", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-intra-edge-filter", "Enable intra edge filter", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-smooth-intra", "Enable smooth intra prediction mode", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-paeth-intra", "Enable paeth predictor in intra prediction", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-palette", "Enable palette prediction mode", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-flip-idtx", "Enable extended transform type", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-tx64", "Enable 64-pt transform", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("reduced-tx-type-set", "Use reduced set of transform types", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("use-intra-dct-only", "Use DCT only for INTRA modes", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("use-inter-dct-only", "Use DCT only for INTER modes", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("use-intra-default-tx-only", "Use default-transform only for INTRA modes", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-ref-frame-mvs", "Enable temporal mv prediction", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-reduced-reference-set", "Use reduced set of single and compound references", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-obmc", "Enable obmc", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-dual-filter", "Enable dual filter", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-diff-wtd-comp", "Enable difference-weighted compound", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-dist-wtd-comp", "Enable distance-weighted compound", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-onesided-comp", "Enable one sided compound", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-interinter-wedge", "Enable interinter wedge compound", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-interintra-wedge", "Enable interintra wedge compound", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-masked-comp", "Enable masked compound", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-interintra-comp", "Enable interintra compound", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefBool("enable-smooth-interintra", "Enable smooth interintra mode", null, "auto", AvOptionFlags.Encoding | AvOptionFlags.VideoParam),
			new OptionDefString("aom-params", "Set libaom options using a :-separated list of key=value pairs", null, AvOptionFlags.Encoding | AvOptionFlags.VideoParam)
		};

		/// <summary>
		/// Hands the fixed identity and the shared static tables to VideoEncoderBase; the Options
		/// store that every property below uses is inherited, and nothing is set per instance here.
		/// </summary>
		public libaom_av1()
			: base("libaom-av1", "libaom AV1", GeneralCaps.DrawHorizBand | GeneralCaps.Delay | GeneralCaps.FrameThreads, ThreadingCaps.None, libaom_av1.ConstHwDevices, libaom_av1.ConstPixelFormats, OptionDefinitions)
		{
		}

		/// <summary>
		/// Reads and writes the integer store under "cpu-used". The [DefaultValue] of 1 mirrors the
		/// definition's default; the definition's range is 0 to 8, and this property does no range
		/// check of its own.
		/// </summary>
		[Description("Quality/Speed ratio modifier")]
		[DefaultValue(1)]
		public int? cpu_used
		{
			// Whatever the store returns, null included, is passed straight back.
			get
			{
				return Options.Int["cpu-used"];
			}
			// A null value is written as null; any bounds come only from the option definition.
			set
			{
				Options.Int["cpu-used"] = value;
			}
		}

		/// <summary>
		/// The definition allows -1 to 2, with -1 as the default.
		/// </summary>
		[Description("Enable use of alternate reference frames (2-pass only)")]
		[DefaultValue(-1)]
		public int? auto_alt_ref
		{
			get
			{
				return Options.Int["auto-alt-ref"];
			}
			set
			{
				Options.Int["auto-alt-ref"] = value;
			}
		}

		/// <summary>
		/// The definition allows -1 up to int.MaxValue, with -1 as the default.
		/// </summary>
		[Description("Number of frames to look ahead at for alternate reference frame selection")]
		[DefaultValue(-1)]
		public int? lag_in_frames
		{
			get
			{
				return Options.Int["lag-in-frames"];
			}
			set
			{
				Options.Int["lag-in-frames"] = value;
			}
		}

		[Description("Altref noise reduction max frame count")]
		[DefaultValue(-1)]
		public int? arnr_max_frames
		{
			get
			{
				return Options.Int["arnr-max-frames"];
			}
			set
			{
				Options.Int["arnr-max-frames"] = value;
			}
		}

		/// <summary>
		/// The definition caps this at 6, with -1 as both default and minimum.
		/// </summary>
		[Description("Altref noise reduction filter strength")]
		[DefaultValue(-1)]
		public int? arnr_strength
		{
			get
			{
				return Options.Int["arnr-strength"];
			}
			set
			{
				Options.Int["arnr-strength"] = value;
			}
		}

		/// <summary>
		/// Typed view over an option kept as a plain integer under "aq-mode"; the [DefaultValue] of
		/// -1 is not one of the four named members.
		/// </summary>
		[Description("Adaptive quantization mode")]
		[DefaultValue(-1)]
		public aq_modeEnum? aq_mode
		{
			get
			{
				int? value = Options.Int["aq-mode"];
				// An absent value maps to null rather than to none, keeping "not set" apart from
				// the enum's zero member.
				if (!value.HasValue)
				{
					return null;
				}
				// After the HasValue check, GetValueOrDefault returns the stored number, which is
				// cast without checking. The definition's range of -1 to 4 therefore can yield
				// values outside the named members, e.g. a stored 4 comes back as (aq_modeEnum)4.
				return (aq_modeEnum)value.GetValueOrDefault();
			}
			set
			{
				// Null is written as null; otherwise the enum is converted to its underlying int,
				// so cyclic is stored as 3.
				Options.Int["aq-mode"] = value != null ? ((int?)(int)value) : null;
			}
		}

		/// <summary>
		/// The [DefaultValue] of null matches the definition, whose default is also null.
		/// </summary>
		[Description("Error resilience configuration")]
		[DefaultValue(null)]
		public error_resilienceEnum? error_resilience
		{
			get
			{
				// This option is held as a string in the Flags store, not as an integer.
				string value = Options.Flags["error-resilience"];
				return FlagsConverter.ParseAsFlags<error_resilienceEnum>(value);
			}
			set
			{
				// ToFlagsString turns the enum value, null included, into the string form kept
				// under the key; the definition lists only "default" as a flag name.
				Options.Flags["error-resilience"] = FlagsConverter.ToFlagsString<error_resilienceEnum>(value);
			}
		}

		/// <summary>
		/// The definition allows -1 to 63, with -1 as the default.
		/// </summary>
		[Description("Select the quality for constant quality mode")]
		[DefaultValue(-1)]
		public int? crf
		{
			get
			{
				return Options.Int["crf"];
			}
			set
			{
				Options.Int["crf"] = value;
			}
		}

		/// <summary>
		/// The definition's minimum and default are both 0, so unlike most integer options here -1
		/// is out of range.
		/// </summary>
		[Description("A change threshold on blocks below which they will be skipped by the encoder")]
		[DefaultValue(0)]
		public int? static_thresh
		{
			get
			{
				return Options.Int["static-thresh"];
			}
			set
			{
				Options.Int["static-thresh"] = value;
			}
		}

		/// <summary>
		/// The definition spans the whole int range, so it imposes no bounds at all; the default is
		/// 0.
		/// </summary>
		[Description("Frame drop threshold")]
		[DefaultValue(0)]
		public int? drop_threshold
		{
			get
			{
				return Options.Int["drop-threshold"];
			}
			set
			{
				Options.Int["drop-threshold"] = value;
			}
		}

		/// <summary>
		/// The definition allows -1 up to int.MaxValue, with -1 as the default; the same holds for
		/// denoise-block-size below.
		/// </summary>
		[Description("Amount of noise to be removed")]
		[DefaultValue(-1)]
		public int? denoise_noise_level
		{
			get
			{
				return Options.Int["denoise-noise-level"];
			}
			set
			{
				Options.Int["denoise-noise-level"] = value;
			}
		}

		[Description("Denoise block size")]
		[DefaultValue(-1)]
		public int? denoise_block_size
		{
			get
			{
				return Options.Int["denoise-block-size"];
			}
			set
			{
				Options.Int["denoise-block-size"] = value;
			}
		}

		/// <summary>
		/// A percentage; the definition allows -1 to 100.
		/// </summary>
		[Description("Datarate undershoot (min) target (%)")]
		[DefaultValue(-1)]
		public int? undershoot_pct
		{
			get
			{
				return Options.Int["undershoot-pct"];
			}
			set
			{
				Options.Int["undershoot-pct"] = value;
			}
		}

		/// <summary>
		/// A percentage whose definition allows up to 1000, so values past 100 are within range.
		/// </summary>
		[Description("Datarate overshoot (max) target (%)")]
		[DefaultValue(-1)]
		public int? overshoot_pct
		{
			get
			{
				return Options.Int["overshoot-pct"];
			}
			set
			{
				Options.Int["overshoot-pct"] = value;
			}
		}

		/// <summary>
		/// A percentage of the target bitrate; the definition allows -1 to 100.
		/// </summary>
		[Description("GOP min bitrate (% of target)")]
		[DefaultValue(-1)]
		public int? minsection_pct
		{
			get
			{
				return Options.Int["minsection-pct"];
			}
			set
			{
				Options.Int["minsection-pct"] = value;
			}
		}

		/// <summary>
		/// The definition allows up to 5000, i.e. up to fifty times the target.
		/// </summary>
		[Description("GOP max bitrate (% of target)")]
		[DefaultValue(-1)]
		public int? maxsection_pct
		{
			get
			{
				return Options.Int["maxsection-pct"];
			}
			set
			{
				Options.Int["maxsection-pct"] = value;
			}
		}

		/// <summary>
		/// Null means the option is not set; the definition pairs that null default with the text
		/// "auto".
		/// </summary>
		[Description("Enable frame parallel decodability features")]
		[DefaultValue(null)]
		public bool? frame_parallel
		{
			get
			{
				return Options.Bool["frame-parallel"];
			}
			set
			{
				Options.Bool["frame-parallel"] = value;
			}
		}

		/// <summary>
		/// A columns-by-rows pair stored through the ImageSize store as a System.Drawing Size.
		/// There is no [DefaultValue] attribute here, and the definition's default is null.
		/// </summary>
		[Description("Tile columns x rows")]
		public Size? tiles
		{
			get
			{
				return Options.ImageSize["tiles"];
			}
			set
			{
				Options.ImageSize["tiles"] = value;
			}
		}

		/// <summary>
		/// A log2 count, so a value of 3 asks for 8 columns and the maximum of 6 asks for 64; -1 is
		/// the default.
		/// </summary>
		[Description("Log2 of number of tile columns to use")]
		[DefaultValue(-1)]
		public int? tile_columns
		{
			get
			{
				return Options.Int["tile-columns"];
			}
			set
			{
				Options.Int["tile-columns"] = value;
			}
		}

		/// <summary>
		/// Same log2 scale as tile_columns: 2 asks for 4 rows, 6 for 64.
		/// </summary>
		[Description("Log2 of number of tile rows to use")]
		[DefaultValue(-1)]
		public int? tile_rows
		{
			get
			{
				return Options.Int["tile-rows"];
			}
			set
			{
				Options.Int["tile-rows"] = value;
			}
		}

		/// <summary>
		/// Null leaves the option unset, like the other boolean options whose definitions show
		/// "auto".
		/// </summary>
		[Description("Enable row based multi-threading")]
		[DefaultValue(null)]
		public bool? row_mt
		{
			get
			{
				return Options.Bool["row-mt"];
			}
			set
			{
				Options.Bool["row-mt"] = value;
			}
		}

		[Description("Enable CDEF filtering")]
		[DefaultValue(null)]
		public bool? enable_cdef
		{
			get
			{
				return Options.Bool["enable-cdef"];
			}
			set
			{
				Options.Bool["enable-cdef"] = value;
			}
		}

		[Description("Enable global motion")]
		[DefaultValue(null)]
		public bool? enable_global_motion
		{
			get
			{
				return Options.Bool["enable-global-motion"];
			}
			set
			{
				Options.Bool["enable-global-motion"] = value;
			}
		}

		[Description("Enable intra block copy prediction mode")]
		[DefaultValue(null)]
		public bool? enable_intrabc
		{
			get
			{
				return Options.Bool["enable-intrabc"];
			}
			set
			{
				Options.Bool["enable-intrabc"] = value;
			}
		}

		[Description("Enable Loop Restoration filtering")]
		[DefaultValue(null)]
		public bool? enable_restoration
		{
			get
			{
				return Options.Bool["enable-restoration"];
			}
			set
			{
				Options.Bool["enable-restoration"] = value;
			}
		}

		/// <summary>
		/// Unlike aq_mode and tune, the default here is 0, which is good, rather than -1.
		/// </summary>
		[Description("Quality and compression efficiency vs speed trade-off")]
		[DefaultValue(0)]
		public usageEnum? usage
		{
			get
			{
				// Same conversion as aq_mode: absent becomes null, anything else is cast as
				// stored.
				int? value = Options.Int["usage"];
				if (!value.HasValue)
				{
					return null;
				}
				return (usageEnum)value.GetValueOrDefault();
			}
			set
			{
				// Stores the enum's underlying int, e.g. allintra as 2.
				Options.Int["usage"] = value != null ? ((int?)(int)value) : null;
			}
		}

		/// <summary>
		/// The [DefaultValue] of -1 matches the definition's default and maps to neither psnr nor
		/// ssim.
		/// </summary>
		[Description("The metric that the encoder tunes for. Automatically chosen by the encoder by default")]
		[DefaultValue(-1)]
		public tuneEnum? tune
		{
			get
			{
				int? value = Options.Int["tune"];
				// An absent value stays null, separate from psnr, which is 0.
				if (!value.HasValue)
				{
					return null;
				}
				return (tuneEnum)value.GetValueOrDefault();
			}
			set
			{
				// psnr is stored as 0 and ssim as 1; null is written as null.
				Options.Int["tune"] = value != null ? ((int?)(int)value) : null;
			}
		}

		/// <summary>
		/// The only boolean option with a non-null default: false in both the attribute and the
		/// definition.
		/// </summary>
		[Description("Encode in single frame mode (typically used for still AVIF images).")]
		[DefaultValue(false)]
		public bool? still_picture
		{
			get
			{
				return Options.Bool["still-picture"];
			}
			set
			{
				Options.Bool["still-picture"] = value;
			}
		}

		/// <summary>
		/// From here on each boolean option follows the same pattern: a bool? under its hyphenated
		/// key, null default, no checks in the property.
		/// </summary>
		[Description("Enable rectangular partitions")]
		[DefaultValue(null)]
		public bool? enable_rect_partitions
		{
			get
			{
				return Options.Bool["enable-rect-partitions"];
			}
			set
			{
				Options.Bool["enable-rect-partitions"] = value;
			}
		}

		[Description("Enable 1:4/4:1 partitions")]
		[DefaultValue(null)]
		public bool? enable_1to4_partitions
		{
			get
			{
				return Options.Bool["enable-1to4-partitions"];
			}
			set
			{
				Options.Bool["enable-1to4-partitions"] = value;
			}
		}

		[Description("Enable ab shape partitions")]
		[DefaultValue(null)]
		public bool? enable_ab_partitions
		{
			get
			{
				return Options.Bool["enable-ab-partitions"];
			}
			set
			{
				Options.Bool["enable-ab-partitions"] = value;
			}
		}

		[Description("Enable angle delta intra prediction")]
		[DefaultValue(null)]
		public bool? enable_angle_delta
		{
			get
			{
				return Options.Bool["enable-angle-delta"];
			}
			set
			{
				Options.Bool["enable-angle-delta"] = value;
			}
		}

		[Description("Enable chroma predicted from luma intra prediction")]
		[DefaultValue(null)]
		public bool? enable_cfl_intra
		{
			get
			{
				return Options.Bool["enable-cfl-intra"];
			}
			set
			{
				Options.Bool["enable-cfl-intra"] = value;
			}
		}

		[Description("Enable filter intra predictor")]
		[DefaultValue(null)]
		public bool? enable_filter_intra
		{
			get
			{
				return Options.Bool["enable-filter-intra"];
			}
			set
			{
				Options.Bool["enable-filter-intra"] = value;
			}
		}

		[Description("Enable intra edge filter")]
		[DefaultValue(null)]
		public bool? enable_intra_edge_filter
		{
			get
			{
				return Options.Bool["enable-intra-edge-filter"];
			}
			set
			{
				Options.Bool["enable-intra-edge-filter"] = value;
			}
		}

		[Description("Enable smooth intra prediction mode")]
		[DefaultValue(null)]
		public bool? enable_smooth_intra
		{
			get
			{
				return Options.Bool["enable-smooth-intra"];
			}
			set
			{
				Options.Bool["enable-smooth-intra"] = value;
			}
		}

		[Description("Enable paeth predictor in intra prediction")]
		[DefaultValue(null)]
		public bool? enable_paeth_intra
		{
			get
			{
				return Options.Bool["enable-paeth-intra"];
			}
			set
			{
				Options.Bool["enable-paeth-intra"] = value;
			}
		}

		[Description("Enable palette prediction mode")]
		[DefaultValue(null)]
		public bool? enable_palette
		{
			get
			{
				return Options.Bool["enable-palette"];
			}
			set
			{
				Options.Bool["enable-palette"] = value;
			}
		}

		/// <summary>
		/// Key and property name differ from the description's wording; the link to the definition
		/// is the key string "enable-flip-idtx".
		/// </summary>
		[Description("Enable extended transform type")]
		[DefaultValue(null)]
		public bool? enable_flip_idtx
		{
			get
			{
				return Options.Bool["enable-flip-idtx"];
			}
			set
			{
				Options.Bool["enable-flip-idtx"] = value;
			}
		}

		/// <summary>
		/// Reads and writes the "enable-tx64" entry of the Bool store.
		/// </summary>
		[Description("Enable 64-pt transform")]
		[DefaultValue(null)]
		public bool? enable_tx64
		{
			get
			{
				return Options.Bool["enable-tx64"];
			}
			set
			{
				Options.Bool["enable-tx64"] = value;
			}
		}

		[Description("Use reduced set of transform types")]
		[DefaultValue(null)]
		public bool? reduced_tx_type_set
		{
			get
			{
				return Options.Bool["reduced-tx-type-set"];
			}
			set
			{
				Options.Bool["reduced-tx-type-set"] = value;
			}
		}

		[Description("Use DCT only for INTRA modes")]
		[DefaultValue(null)]
		public bool? use_intra_dct_only
		{
			get
			{
				return Options.Bool["use-intra-dct-only"];
			}
			set
			{
				Options.Bool["use-intra-dct-only"] = value;
			}
		}

		[Description("Use DCT only for INTER modes")]
		[DefaultValue(null)]
		public bool? use_inter_dct_only
		{
			get
			{
				return Options.Bool["use-inter-dct-only"];
			}
			set
			{
				Options.Bool["use-inter-dct-only"] = value;
			}
		}

		[Description("Use default-transform only for INTRA modes")]
		[DefaultValue(null)]
		public bool? use_intra_default_tx_only
		{
			get
			{
				return Options.Bool["use-intra-default-tx-only"];
			}
			set
			{
				Options.Bool["use-intra-default-tx-only"] = value;
			}
		}

		[Description("Enable temporal mv prediction")]
		[DefaultValue(null)]
		public bool? enable_ref_frame_mvs
		{
			get
			{
				return Options.Bool["enable-ref-frame-mvs"];
			}
			set
			{
				Options.Bool["enable-ref-frame-mvs"] = value;
			}
		}

		/// <summary>
		/// Bound to the key "enable-reduced-reference-set"; renaming the property does not change
		/// what is stored.
		/// </summary>
		[Description("Use reduced set of single and compound references")]
		[DefaultValue(null)]
		public bool? enable_reduced_reference_set
		{
			get
			{
				return Options.Bool["enable-reduced-reference-set"];
			}
			set
			{
				Options.Bool["enable-reduced-reference-set"] = value;
			}
		}

		[Description("Enable obmc")]
		[DefaultValue(null)]
		public bool? enable_obmc
		{
			get
			{
				return Options.Bool["enable-obmc"];
			}
			set
			{
				Options.Bool["enable-obmc"] = value;
			}
		}

		[Description("Enable dual filter")]
		[DefaultValue(null)]
		public bool? enable_dual_filter
		{
			get
			{
				return Options.Bool["enable-dual-filter"];
			}
			set
			{
				Options.Bool["enable-dual-filter"] = value;
			}
		}

		[Description("Enable difference-weighted compound")]
		[DefaultValue(null)]
		public bool? enable_diff_wtd_comp
		{
			get
			{
				return Options.Bool["enable-diff-wtd-comp"];
			}
			set
			{
				Options.Bool["enable-diff-wtd-comp"] = value;
			}
		}

		[Description("Enable distance-weighted compound")]
		[DefaultValue(null)]
		public bool? enable_dist_wtd_comp
		{
			get
			{
				return Options.Bool["enable-dist-wtd-comp"];
			}
			set
			{
				Options.Bool["enable-dist-wtd-comp"] = value;
			}
		}

		[Description("Enable one sided compound")]
		[DefaultValue(null)]
		public bool? enable_onesided_comp
		{
			get
			{
				return Options.Bool["enable-onesided-comp"];
			}
			set
			{
				Options.Bool["enable-onesided-comp"] = value;
			}
		}

		[Description("Enable interinter wedge compound")]
		[DefaultValue(null)]
		public bool? enable_interinter_wedge
		{
			get
			{
				return Options.Bool["enable-interinter-wedge"];
			}
			set
			{
				Options.Bool["enable-interinter-wedge"] = value;
			}
		}

		[Description("Enable interintra wedge compound")]
		[DefaultValue(null)]
		public bool? enable_interintra_wedge
		{
			get
			{
				return Options.Bool["enable-interintra-wedge"];
			}
			set
			{
				Options.Bool["enable-interintra-wedge"] = value;
			}
		}

		[Description("Enable masked compound")]
		[DefaultValue(null)]
		public bool? enable_masked_comp
		{
			get
			{
				return Options.Bool["enable-masked-comp"];
			}
			set
			{
				Options.Bool["enable-masked-comp"] = value;
			}
		}

		[Description("Enable interintra compound")]
		[DefaultValue(null)]
		public bool? enable_interintra_comp
		{
			get
			{
				return Options.Bool["enable-interintra-comp"];
			}
			set
			{
				Options.Bool["enable-interintra-comp"] = value;
			}
		}

		[Description("Enable smooth interintra mode")]
		[DefaultValue(null)]
		public bool? enable_smooth_interintra
		{
			get
			{
				return Options.Bool["enable-smooth-interintra"];
			}
			set
			{
				Options.Bool["enable-smooth-interintra"] = value;
			}
		}

		/// <summary>
		/// A free-form string in the String store with no [DefaultValue] attribute; it is stored as
		/// given, with no parsing of the :-separated key=value pairs at this layer.
		/// </summary>
		[Description("Set libaom options using a :-separated list of key=value pairs")]
		public string aom_params
		{
			get
			{
				return Options.String["aom-params"];
			}
			set
			{
				Options.String["aom-params"] = value;
			}
		}
	}
}
