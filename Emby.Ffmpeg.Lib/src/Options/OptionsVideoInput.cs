using System;
using System.Collections.Generic;
using System.ComponentModel;

using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;

namespace Emby.Ffmpeg.Lib.Options
{
	/// <summary>
	/// Static members such as OptionDefinitions are not serialized with an instance; only instance
	/// state held through the base class goes with it.
	/// </summary>
	[Serializable]
	public sealed class OptionsVideoInput : BaseOptions
	{
		/// <summary>
		/// Shared by the "flags" and "debug" options, the "bitexact" value, "dump_separator" and
		/// "max_pixels"; changing this changes all of them at once.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles;
		/// <summary>
		/// The most widely shared set. It covers most flag values, "bug", "ec", the three skip_*
		/// enums and their values, skip_top, skip_bottom, apply_cropping, skip_alpha, hwaccel_flags
		/// and extra_hw_frames. Edit it only if all of these should change together.
		/// </summary>
		private const AvOptionFlags ConstFlags2 = AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
		/// <summary>
		/// Shared by "idct", the color and chroma enums, "field_order", the "gray" and "low_delay"
		/// values, and both thread_type values.
		/// </summary>
		private const AvOptionFlags ConstFlags3 = AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.VideoParam;
		/// <summary>
		/// Shared by "err_detect" and all its values, "lowres", "refcounted_frames", and the
		/// "drop_changed", "thread_ops" and "nomc" values.
		/// </summary>
		private const AvOptionFlags ConstFlags4 = AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam;
		/// <summary>
		/// Shared by "flags2", "strict" and its values, "threads", "ticks_per_frame" and the
		/// thread_type option itself; the thread_type values use ConstFlags3 instead.
		/// </summary>
		private const AvOptionFlags ConstFlags5 = AvOptionFlags.Encoding | AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam;
		/// <summary>
		/// Used only by codec_whitelist.
		/// </summary>
		private const AvOptionFlags ConstFlags6 = AvOptionFlags.Decoding | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Subtitles;
		/// <summary>
		/// Used only by "r".
		/// </summary>
		private const AvOptionFlags ConstFlags7 = AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering;
		/// <summary>
		/// Used only by "s".
		/// </summary>
		private const AvOptionFlags ConstFlags8 = AvOptionFlags.VideoParam | AvOptionFlags.Subtitles | AvOptionFlags.Runtime | AvOptionFlags.Filtering;
		/// <summary>
		/// Used only by "vn" and "dn".
		/// </summary>
		private const AvOptionFlags ConstFlags9 = AvOptionFlags.None;
		/// <summary>
		/// Used only by vcodec.
		/// </summary>
		private const AvOptionFlags ConstFlags10 = AvOptionFlags.VideoParam | AvOptionFlags.Runtime;
		/// <summary>
		/// Shared by pix_fmt, top, hwaccel, hwaccel_device, hwaccel_output_format and autorotate.
		/// </summary>
		private const AvOptionFlags ConstFlags11 = AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Filtering | AvOptionFlags.Deprecated;
		/// <summary>
		/// Used only by vtag.
		/// </summary>
		private const AvOptionFlags ConstFlags12 = AvOptionFlags.VideoParam | AvOptionFlags.Runtime | AvOptionFlags.Deprecated;

		/// <summary>
		/// Every instance receives the same static OptionDefinitions object. The values set through
		/// the properties below go into the Int, Flags, String, Bool, Int64 and Void members
		/// inherited from BaseOptions.
		/// </summary>
		public OptionsVideoInput() : base(OptionDefinitions, null)
		{
		}

		/// <summary>
		/// Built once per type by the static initializer and passed to every instance through the
		/// constructor, so all instances share this one collection. Each name here is the key the
		/// matching property below uses with Int, Flags, String, Bool, Int64 or Void. The string in
		/// the accessor must be spelled exactly as the name here, or the property and the
		/// definition refer to different entries.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
		{
			new OptionDefFlags(key: "flags", description: "The flags", defaultValue: null, flags: ConstFlags1, values: new FlagValueCollection
			{
				{ "unaligned", "allow decoders to produce unaligned output", ConstFlags2 },
				{ "gray", "only decode/encode grayscale", ConstFlags3 },
				{ "truncated", "Input bitstream might be randomly truncated", ConstFlags2 },
				{ "low_delay", "force low delay", ConstFlags3 },
				{ "bitexact", "use only bitexact functions (except (I)DCT)", ConstFlags1 },
				{ "output_corrupt", "Output even potentially corrupted frames", ConstFlags2 },
				{ "drop_changed", "Drop frames whose parameters differ from first decoded frame", ConstFlags4 },
			}),
			new OptionDefFlags(key: "flags2", description: "The flags2", defaultValue: null, flags: ConstFlags5, values: new FlagValueCollection
			{
				{ "ignorecrop", "ignore cropping information from sps", ConstFlags2 },
				{ "chunks", "Frame data might be split into multiple chunks", ConstFlags2 },
				{ "showall", "Show all frames before the first keyframe", ConstFlags2 },
				{ "export_mvs", "export motion vectors through frame side data", ConstFlags2 },
				{ "skip_manual", "do not skip samples and export skip information as frame side data", ConstFlags2 },
			}),
			new OptionDefFlags(key: "bug", description: "work around not autodetected encoder bugs", flags: ConstFlags2, values: new FlagValueCollection
			{
				{ "autodetect", null, ConstFlags2 },
				{ "xvid_ilace", "Xvid interlacing bug (autodetected if FOURCC == XVIX)", ConstFlags2 },
				{ "ump4", "(autodetected if FOURCC == UMP4)", ConstFlags2 },
				{ "no_padding", "padding bug (autodetected)", ConstFlags2 },
				{ "amv", null, ConstFlags2 },
				{ "qpel_chroma", null, ConstFlags2 },
				{ "std_qpel", "old standard qpel (autodetected per FOURCC/version)", ConstFlags2 },
				{ "qpel_chroma2", null, ConstFlags2 },
				{ "direct_blocksize", "direct-qpel-blocksize bug (autodetected per FOURCC/version)", ConstFlags2 },
				{ "edge", "edge padding bug (autodetected per FOURCC/version)", ConstFlags2 },
				{ "hpel_chroma", null, ConstFlags2 },
				{ "dc_clip", null, ConstFlags2 },
				{ "ms", "work around various bugs in Microsoft's broken decoders", ConstFlags2 },
				{ "trunc", "truncated frames", ConstFlags2 },
				{ "iedge", null, ConstFlags2 },
			}),
			new OptionDefEnum(key: "strict", description: "how strictly to follow the standards", defaultValue: 0, flags: ConstFlags5, min: Int32.MinValue, max: Int32.MaxValue,
				values: new EnumValueCollection
				{
					{2, "very", "strictly conform to a older more strict version of the spec or reference software",ConstFlags5},
					{1, "strict", "strictly conform to all the things in the spec no matter what the consequences", ConstFlags5},
					{0, "normal", null, ConstFlags5},
					{-1, "unofficial", "allow unofficial extensions", ConstFlags5},
					{-2, "experimental", "allow non-standardized experimental things", ConstFlags5},
				}
			),
			new OptionDefFlags(key: "err_detect", description: "set error detection flags", flags: ConstFlags4, values: new FlagValueCollection
			{
				{ "crccheck", "verify embedded CRCs", ConstFlags4 },
				{ "bitstream", "detect bitstream specification deviations", ConstFlags4 },
				{ "buffer", "detect improper bitstream length", ConstFlags4 },
				{ "explode", "abort decoding on minor error detection", ConstFlags4 },
				{ "ignore_err", "ignore errors", ConstFlags4 },
				{ "careful", "consider things that violate the spec, are fast to check and have not been seen in the wild as errors", ConstFlags4 },
				{ "compliant", "consider all spec non compliancies as errors", ConstFlags4 },
				{ "aggressive", "consider things that a sane encoder should not do as an error", ConstFlags4 },
			}),
			new OptionDefEnum(key: "idct", description: "select IDCT implementation", defaultValue: 0, flags: ConstFlags3, min: 0, max: Int32.MaxValue,
				values: new EnumValueCollection
				{
					{0, "auto", null, ConstFlags3},
					{1, "int", null, ConstFlags3},
					{2, "simple", null, ConstFlags3},
					{3, "simplemmx", null, ConstFlags3},
					{7, "arm", null, ConstFlags3},
					{8, "altivec", null, ConstFlags3},
					{10, "simplearm", null, ConstFlags3},
					{16, "simplearmv5te", null, ConstFlags3},
					{17, "simplearmv6", null, ConstFlags3},
					{22, "simpleneon", null, ConstFlags3},
					{14, "xvid", null, ConstFlags3},
					{14, "xvidmmx", "deprecated, for compatibility only", ConstFlags3},
					{20, "faani", "floating point AAN IDCT", ConstFlags3},
					{128, "simpleauto", null, ConstFlags3},
				}
			),
			new OptionDefFlags(key: "ec", description: "set error concealment strategy", flags: ConstFlags2, values: new FlagValueCollection
			{
				{ "guess_mvs", "iterative motion vector (MV) search (slow)", ConstFlags2 },
				{ "deblock", "use strong deblock filter for damaged MBs", ConstFlags2 },
				{ "favor_inter", "favor predicting from the previous frame", ConstFlags2 },
			}),
			new OptionDefFlags(key: "debug", description: "print specific debug info", defaultValue: null, flags: ConstFlags1, values: new FlagValueCollection
			{
				{ "pict", "picture info", ConstFlags2 },
				{ "bitstream", null, ConstFlags2 },
				{ "mb_type", "macroblock (MB) type", ConstFlags2 },
				{ "qp", "per-block quantization parameter (QP)", ConstFlags2 },
				{ "dct_coeff", null, ConstFlags2 },
				{ "green_metadata", null, ConstFlags2 },
				{ "skip", null, ConstFlags2 },
				{ "startcode", null, ConstFlags2 },
				{ "er", "error recognition", ConstFlags2 },
				{ "mmco", "memory management control operations (H.264)", ConstFlags2 },
				{ "bugs", null, ConstFlags2 },
				{ "buffers", "picture buffer allocations", ConstFlags2 },
				{ "thread_ops", "threading operations", ConstFlags4 },
				{ "nomc", "skip motion compensation", ConstFlags4 },
			}),
			new OptionDefInt(key: "threads", description: "set the number of threads", defaultValue: null, flags: ConstFlags5, min: null, max: null),
			new OptionDefInt(key: "skip_top", description: "number of macroblock rows at the top which are skipped", defaultValue: 0, flags: ConstFlags2, min: Int32.MinValue, max: Int32.MaxValue),
			new OptionDefInt(key: "skip_bottom", description: "number of macroblock rows at the bottom which are skipped", defaultValue: 0, flags: ConstFlags2, min: Int32.MinValue, max: Int32.MaxValue),
			new OptionDefInt(key: "lowres", description: "decode at 1= 1/2, 2=1/4, 3=1/8 resolutions", defaultValue: 0, flags: ConstFlags4, min: 0, max: Int32.MaxValue),
			new OptionDefEnum(key: "skip_loop_filter", description: "skip loop filtering process for the selected frames", defaultValue: 0, flags: ConstFlags2, min: Int32.MinValue, max: Int32.MaxValue,
				values: new EnumValueCollection
				{
					{-16, "none", "discard no frame", ConstFlags2},
					{0, "default", "discard useless frames", ConstFlags2},
					{ 8, "noref", "discard all non-reference frames", ConstFlags2},
					{ 16, "bidir", "discard all bidirectional frames", ConstFlags2},
					{ 32, "nokey", "discard all frames except keyframes", ConstFlags2},
					{ 24, "nointra", "discard all frames except I frames", ConstFlags2},
					{ 48, "all", "discard all frames", ConstFlags2},
				}
			),
			new OptionDefEnum(key: "skip_idct", description: "skip IDCT/dequantization for the selected frames", defaultValue: 0, flags: ConstFlags2, min: Int32.MinValue, max: Int32.MaxValue,
				values: new EnumValueCollection
				{
					{-16, "none", "discard no frame", ConstFlags2},
					{0, "default", "discard useless frames", ConstFlags2},
					{ 8, "noref", "discard all non-reference frames", ConstFlags2},
					{ 16, "bidir", "discard all bidirectional frames", ConstFlags2},
					{ 32, "nokey", "discard all frames except keyframes", ConstFlags2},
					{ 24, "nointra", "discard all frames except I frames", ConstFlags2},
					{ 48, "all", "discard all frames", ConstFlags2},
				}
			),
			new OptionDefEnum(key: "skip_frame", description: "skip decoding for the selected frames", defaultValue: 0, flags: ConstFlags2, min: Int32.MinValue, max: Int32.MaxValue,
				values: new EnumValueCollection
				{
					{-16, "none", "discard no frame", ConstFlags2},
					{0, "default", "discard useless frames", ConstFlags2},
					{ 8, "noref", "discard all non-reference frames", ConstFlags2},
					{ 16, "bidir", "discard all bidirectional frames", ConstFlags2},
					{ 32, "nokey", "discard all frames except keyframes", ConstFlags2},
					{ 24, "nointra", "discard all frames except I frames", ConstFlags2},
					{ 48, "all", "discard all frames", ConstFlags2},
				}
			),
			new OptionDefInt(key: "ticks_per_frame", description: "The ticks_per_frame", defaultValue: 1, flags: ConstFlags5, min: 1, max: Int32.MaxValue),
			new OptionDefEnum(key: "color_primaries", description: "color primaries", defaultValue: 2, flags: ConstFlags3, min: 1, max: Int32.MaxValue,
				values: new EnumValueCollection
				{
					{1, "bt709", "BT.709", ConstFlags3},
					{2, "unknown", "Unspecified", ConstFlags3},
					{4, "bt470m", "BT.470 M", ConstFlags3},
					{5, "bt470bg", "BT.470 BG", ConstFlags3},
					{6, "smpte170m", "SMPTE 170 M", ConstFlags3},
					{7, "smpte240m", "SMPTE 240 M", ConstFlags3},
					{8, "film", "Film", ConstFlags3},
					{9, "bt2020", "BT.2020", ConstFlags3},
					{10, "smpte428", "SMPTE 428-1", ConstFlags3},
					{10, "smpte428_1", "SMPTE 428-1", ConstFlags3},
					{11, "smpte431", "SMPTE 431-2", ConstFlags3},
					{12, "smpte432", "SMPTE 422-1", ConstFlags3},
					{22, "jedec-p22", "JEDEC P22", ConstFlags3},
					{2, "unspecified", "Unspecified", ConstFlags3},
				}
			),
			new OptionDefEnum(key: "color_trc", description: "color transfer characteristics", defaultValue: 2, flags: ConstFlags3, min: 1, max: Int32.MaxValue,
				values: new EnumValueCollection
				{
					{1, "bt709", "BT.709", ConstFlags3},
					{2, "unknown", "Unspecified", ConstFlags3},
					{4, "gamma22", "BT.470 M", ConstFlags3},
					{5, "gamma28", "BT.470 BG", ConstFlags3},
					{6, "smpte170m", "SMPTE 170 M", ConstFlags3},
					{7, "smpte240m", "SMPTE 240 M", ConstFlags3},
					{8, "linear", "Linear", ConstFlags3},
					{9, "log100", "Log", ConstFlags3},
					{10, "log316", "Log square root", ConstFlags3},
					{11, "iec61966-2-4", "IEC 61966-2-4", ConstFlags3},
					{12, "bt1361e", "BT.1361", ConstFlags3},
					{13, "iec61966-2-1", "IEC 61966-2-1", ConstFlags3},
					{14, "bt2020-10", "BT.2020 - 10 bit", ConstFlags3},
					{15, "bt2020-12", "BT.2020 - 12 bit", ConstFlags3},
					{16, "smpte2084", "SMPTE 2084", ConstFlags3},
					{17, "smpte428", "SMPTE 428-1", ConstFlags3},
					{18, "arib-std-b67", "ARIB STD-B67", ConstFlags3},
					{2, "unspecified", "Unspecified", ConstFlags3},
					{9, "log", "Log", ConstFlags3},
					{10, "log_sqrt", "Log square root", ConstFlags3},
					{11, "iec61966_2_4", "IEC 61966-2-4", ConstFlags3},
					{12, "bt1361", "BT.1361", ConstFlags3},
					{13, "iec61966_2_1", "IEC 61966-2-1", ConstFlags3},
					{14, "bt2020_10bit", "BT.2020 - 10 bit", ConstFlags3},
					{15, "bt2020_12bit", "BT.2020 - 12 bit", ConstFlags3},
					{17, "smpte428_1", "SMPTE 428-1", ConstFlags3},
				}
			),
			new OptionDefEnum(key: "colorspace", description: "color space", defaultValue: 2, flags: ConstFlags3, min: 0, max: Int32.MaxValue,
				values: new EnumValueCollection
				{
					{0, "rgb", "RGB", ConstFlags3},
					{1, "bt709", "BT.709", ConstFlags3},
					{2, "unknown", "Unspecified", ConstFlags3},
					{4, "fcc", "FCC", ConstFlags3},
					{5, "bt470bg", "BT.470 BG", ConstFlags3},
					{6, "smpte170m", "SMPTE 170 M", ConstFlags3},
					{7, "smpte240m", "SMPTE 240 M", ConstFlags3},
					{8, "ycgco", "YCGCO", ConstFlags3},
					{9, "bt2020nc", "BT.2020 NCL", ConstFlags3},
					{10, "bt2020c", "BT.2020 CL", ConstFlags3},
					{11, "smpte2085", "SMPTE 2085", ConstFlags3},
					{2, "unspecified", "Unspecified", ConstFlags3},
					{8, "ycocg", "YCGCO", ConstFlags3},
					{9, "bt2020_ncl", "BT.2020 NCL", ConstFlags3},
					{10, "bt2020_cl", "BT.2020 CL", ConstFlags3},
				}
			),
			new OptionDefEnum(key: "color_range", description: "color range", defaultValue: 0, flags: ConstFlags3, min: 0, max: Int32.MaxValue,
				values: new EnumValueCollection
				{
					{0, "unknown", "Unspecified", ConstFlags3},
					{1, "tv", "MPEG (219*2^(n-8))", ConstFlags3},
					{2, "pc", "JPEG (2^n-1)", ConstFlags3},
					{0, "unspecified", "Unspecified", ConstFlags3},
					{1, "mpeg", "MPEG (219*2^(n-8))", ConstFlags3},
					{2, "jpeg", "JPEG (2^n-1)", ConstFlags3},
				}
			),
			new OptionDefEnum(key: "chroma_sample_location", description: "chroma sample location", defaultValue: 0, flags: ConstFlags3, min: 0, max: Int32.MaxValue,
				values: new EnumValueCollection
				{
					{0, "unknown", "Unspecified", ConstFlags3},
					{1, "left", "Left", ConstFlags3},
					{2, "center", "Center", ConstFlags3},
					{3, "topleft", "Top-left", ConstFlags3},
					{4, "top", "Top", ConstFlags3},
					{5, "bottomleft", "Bottom-left", ConstFlags3},
					{6, "bottom", "Bottom", ConstFlags3},
					{0, "unspecified", "Unspecified", ConstFlags3},
				}
			),
			new OptionDefFlags(key: "thread_type", description: "select multithreading type", defaultValue: null, flags: ConstFlags5, values: new FlagValueCollection
			{
				{ "slice", null, ConstFlags3 },
				{ "frame", null, ConstFlags3 },
			}),
			new OptionDefBool(key: "refcounted_frames", description: "The refcounted_frames", defaultValue: false, defaultValueText: "False", flags: ConstFlags4),
			new OptionDefBool(key: "apply_cropping", description: "The apply_cropping", defaultValue: true, defaultValueText: "True", flags: ConstFlags2),
			new OptionDefBool(key: "skip_alpha", description: "Skip processing alpha", defaultValue: false, defaultValueText: "False", flags: ConstFlags2),
			new OptionDefEnum(key: "field_order", description: "Field order", defaultValue: 0, flags: ConstFlags3, min: 0, max: 5,
				values: new EnumValueCollection
				{
					{1, "progressive", null, ConstFlags3},
					{2, "tt", null, ConstFlags3},
					{3, "bb", null, ConstFlags3},
					{4, "tb", null, ConstFlags3},
					{5, "bt", null, ConstFlags3},
				}
			),
			new OptionDefString(key: "dump_separator", description: "set information dump field separator", defaultValue: null, flags: ConstFlags1),
			new OptionDefString(key: "codec_whitelist", description: "List of decoders that are allowed to be used", defaultValue: null, flags: ConstFlags6),
			new OptionDefInt64(key: "max_pixels", description: "Maximum number of pixels", defaultValue: 2147483647, flags: ConstFlags1, min: 0, max: 2147483647),
			new OptionDefFlags(key: "hwaccel_flags", description: "The hwaccel_flags", defaultValue: null, flags: ConstFlags2, values: new FlagValueCollection
			{
				{ "ignore_level", "ignore level even if the codec level used is unknown or higher than the maximum supported level reported by the hardware driver", ConstFlags2 },
				{ "allow_high_depth", "allow to output YUV pixel formats with a different chroma sampling than 4:2:0 and/or other than 8 bits per component", ConstFlags2 },
				{ "allow_profile_mismatch", "attempt to decode anyway if HW accelerated decoder's supported profiles do not exactly match the stream", ConstFlags2 },
			}),
			new OptionDefInt(key: "extra_hw_frames", description: "Number of extra hardware frames to allocate for the user", defaultValue: -1, flags: ConstFlags2, min: -1, max: Int32.MaxValue),
			new OptionDefString(key: "r", description: "set frame rate (Hz value, fraction or abbreviation) [rate]", defaultValue: null, flags: ConstFlags7),
			new OptionDefString(key: "s", description: "set frame size (WxH or abbreviation) [size]", defaultValue: null, flags: ConstFlags8),
			new OptionDefVoid(key: "vn", description: "disable video", defaultValue: null, defaultValueText: null, flags: ConstFlags9),
			new OptionDefString(key: "vcodec", description: "force video codec ('copy' to copy stream) [codec]", defaultValue: null, flags: ConstFlags10),
			new OptionDefVoid(key: "dn", description: "disable data", defaultValue: null, defaultValueText: null, flags: ConstFlags9),
			new OptionDefString(key: "pix_fmt", description: "set pixel format [format]", defaultValue: null, flags: ConstFlags11),
			new OptionDefInt(key: "top", description: "top=1/bottom=0/auto=-1 field first", defaultValue: null, flags: ConstFlags11, min: null, max: null),
			new OptionDefString(key: "vtag", description: "force video tag/fourcc [fourcc/tag]", defaultValue: null, flags: ConstFlags12),
			new OptionDefString(key: "hwaccel", description: "use HW accelerated decoding [hwaccel name]", defaultValue: null, flags: ConstFlags11),
			new OptionDefString(key: "hwaccel_device", description: "select a device for HW acceleration [devicename]", defaultValue: null, flags: ConstFlags11),
			new OptionDefString(key: "hwaccel_output_format", description: "select output format used with HW accelerated decoding [format]", defaultValue: null, flags: ConstFlags11),
			new OptionDefBool(key: "autorotate", description: "automatically insert correct rotate filters", defaultValue: null, defaultValueText: null, flags: ConstFlags11),
		};

		#region Option Properties

		/// <summary>
		/// The flags
		/// </summary>
		[DefaultValue(null), Description("The flags")]
		public flagsEnum? flags
		{
			// This option is held as text in the Flags bag, not as a number, and FlagsConverter
			// maps it to flagsEnum. The enum bits follow the order of the definition list: the
			// n-th value there is 2^(n-1), so "drop_changed", the seventh, is 64. none = 0 exists
			// only in the enum and has no entry in the definition.
			get { return FlagsConverter.ParseAsFlags<flagsEnum>(Flags["flags"]); }
			// The getter and setter must name the same key and the same enum type, or a stored
			// combination reads back under other names.
			set { Flags["flags"] = FlagsConverter.ToFlagsString<flagsEnum>(value); }
		}

		/// <summary>
		/// The flags2
		/// </summary>
		[DefaultValue(null), Description("The flags2")]
		public flags2Enum? flags2
		{
			// The flags2Enum bits follow the definition order: ignorecrop 1, chunks 2, showall 4,
			// export_mvs 8, skip_manual 16.
			get { return FlagsConverter.ParseAsFlags<flags2Enum>(Flags["flags2"]); }
			set { Flags["flags2"] = FlagsConverter.ToFlagsString<flags2Enum>(value); }
		}

		/// <summary>
		/// Work around not autodetected encoder bugs
		/// </summary>
		[DefaultValue(null), Description("Work around not autodetected encoder bugs")]
		public bugEnum? bug
		{
			// bugEnum runs from autodetect = 1 to iedge = 16384, fifteen bits in definition order;
			// for example "ms" with "edge" is 4096 + 512 = 4608.
			get { return FlagsConverter.ParseAsFlags<bugEnum>(Flags["bug"]); }
			set { Flags["bug"] = FlagsConverter.ToFlagsString<bugEnum>(value); }
		}

		/// <summary>
		/// How strictly to follow the standards
		/// </summary>
		[DefaultValue(0), Description("How strictly to follow the standards")]
		public strictEnum? strict
		{
			// This is a plain cast, so any stored Int32 comes back as strictEnum even when no
			// member has that number; a null entry stays null. The definition allows the full
			// Int32 range, so negatives such as -2 ("experimental") are in range.
			get { return (strictEnum?)Int["strict"]; }
			set { Int["strict"] = (Int32?)value; }
		}

		/// <summary>
		/// Set error detection flags
		/// </summary>
		[DefaultValue(null), Description("Set error detection flags")]
		public err_detectEnum? err_detect
		{
			// err_detectEnum runs from crccheck 1 to aggressive 128, eight bits in definition
			// order.
			get { return FlagsConverter.ParseAsFlags<err_detectEnum>(Flags["err_detect"]); }
			set { Flags["err_detect"] = FlagsConverter.ToFlagsString<err_detectEnum>(value); }
		}

		/// <summary>
		/// Select IDCT implementation
		/// </summary>
		[DefaultValue(0), Description("Select IDCT implementation")]
		public idctEnum? idct
		{
			// The idct values are not contiguous: 4-6, 9, 11-13, 15, 18-19, 21 and 23-127 have no
			// name. xvid and xvidmmx are both 14, so a stored 14 equals both members, and its
			// ToString may give either name. The cast does not check that a stored number has a
			// member.
			get { return (idctEnum?)Int["idct"]; }
			// Setting xvidmmx stores 14, the same as xvid; which name was chosen is not kept.
			set { Int["idct"] = (Int32?)value; }
		}

		/// <summary>
		/// Set error concealment strategy
		/// </summary>
		[DefaultValue(null), Description("Set error concealment strategy")]
		public ecEnum? ec
		{
			// ecEnum is guess_mvs 1, deblock 2 and favor_inter 4, in definition order.
			get { return FlagsConverter.ParseAsFlags<ecEnum>(Flags["ec"]); }
			set { Flags["ec"] = FlagsConverter.ToFlagsString<ecEnum>(value); }
		}

		/// <summary>
		/// Print specific debug info
		/// </summary>
		[DefaultValue(null), Description("Print specific debug info")]
		public debugEnum? debug
		{
			// debugEnum runs from pict 1 to nomc 8192, fourteen bits in definition order; "qp"
			// with "mb_type" gives 8 + 4 = 12.
			get { return FlagsConverter.ParseAsFlags<debugEnum>(Flags["debug"]); }
			set { Flags["debug"] = FlagsConverter.ToFlagsString<debugEnum>(value); }
		}

		/// <summary>
		/// Set the number of threads
		/// </summary>
		[Description("Set the number of threads")]
		public Int32? threads
		{
			// Unlike the other numeric options, "threads" has no DefaultValue attribute, and its
			// definition gives no default and no bounds.
			get { return Int["threads"]; }
			set { Int["threads"] = value; }
		}

		/// <summary>
		/// Number of macroblock rows at the top which are skipped
		/// </summary>
		[DefaultValue(0), Description("Number of macroblock rows at the top which are skipped")]
		public Int32? skip_top
		{
			// The definition accepts any Int32 here, including negatives; the same holds for
			// skip_bottom.
			get { return Int["skip_top"]; }
			set { Int["skip_top"] = value; }
		}

		/// <summary>
		/// Number of macroblock rows at the bottom which are skipped
		/// </summary>
		[DefaultValue(0), Description("Number of macroblock rows at the bottom which are skipped")]
		public Int32? skip_bottom
		{
			get { return Int["skip_bottom"]; }
			set { Int["skip_bottom"] = value; }
		}

		/// <summary>
		/// Decode at 1= 1/2, 2=1/4, 3=1/8 resolutions
		/// </summary>
		[DefaultValue(0), Description("Decode at 1= 1/2, 2=1/4, 3=1/8 resolutions")]
		public Int32? lowres
		{
			// Per the help text, each step halves width and height: at 2, a 1920x1080 stream
			// decodes at 480x270. The definition accepts 0 up to Int32.MaxValue, while the help
			// text names only 1 to 3.
			get { return Int["lowres"]; }
			set { Int["lowres"] = value; }
		}

		/// <summary>
		/// Skip loop filtering process for the selected frames
		/// </summary>
		[DefaultValue(0), Description("Skip loop filtering process for the selected frames")]
		public skip_loop_filterEnum? skip_loop_filter
		{
			// Numeric order differs from listed order: nointra (24) lies between bidir (16) and
			// nokey (32). Code that compares these values must go by the numbers, not the member
			// order. The same holds for skip_idct and skip_frame, which use the same numbers.
			get { return (skip_loop_filterEnum?)Int["skip_loop_filter"]; }
			set { Int["skip_loop_filter"] = (Int32?)value; }
		}

		/// <summary>
		/// Skip IDCT/dequantization for the selected frames
		/// </summary>
		[DefaultValue(0), Description("Skip IDCT/dequantization for the selected frames")]
		public skip_idctEnum? skip_idct
		{
			// skip_idctEnum is a separate type from skip_loop_filterEnum with the same numbers, so
			// moving a value between them needs an explicit cast.
			get { return (skip_idctEnum?)Int["skip_idct"]; }
			set { Int["skip_idct"] = (Int32?)value; }
		}

		/// <summary>
		/// Skip decoding for the selected frames
		/// </summary>
		[DefaultValue(0), Description("Skip decoding for the selected frames")]
		public skip_frameEnum? skip_frame
		{
			// "none" is -16 while "default" is 0, so null, "default" and "none" are three distinct
			// states.
			get { return (skip_frameEnum?)Int["skip_frame"]; }
			set { Int["skip_frame"] = (Int32?)value; }
		}

		/// <summary>
		/// The ticks_per_frame
		/// </summary>
		[DefaultValue(1), Description("The ticks_per_frame")]
		public Int32? ticks_per_frame
		{
			// The definition's lower bound is 1, so 0 is outside its range.
			get { return Int["ticks_per_frame"]; }
			set { Int["ticks_per_frame"] = value; }
		}

		/// <summary>
		/// Color primaries
		/// </summary>
		[DefaultValue(2), Description("Color primaries")]
		public color_primariesEnum? color_primaries
		{
			// unknown and unspecified are both 2, the default, and smpte428 and smpte428_1 are
			// both 10. The lower bound of 1 excludes 0, which has no member.
			get { return (color_primariesEnum?)Int["color_primaries"]; }
			// Only the number is stored, so setting unspecified reads back as a value equal to
			// unknown.
			set { Int["color_primaries"] = (Int32?)value; }
		}

		/// <summary>
		/// Color transfer characteristics
		/// </summary>
		[DefaultValue(2), Description("Color transfer characteristics")]
		public color_trcEnum? color_trc
		{
			// Nine numbers have two names each: 2, 9, 10, 11, 12, 13, 14, 15 and 17, e.g. log100
			// and log are both 9. The definition lists 26 names but the enum has 24. C#
			// identifiers cannot hold hyphens, so "iec61966-2-4"/"iec61966_2_4" and
			// "iec61966-2-1"/"iec61966_2_1" each collapse to one member, and "arib-std-b67"
			// becomes arib_std_b67.
			get { return (color_trcEnum?)Int["color_trc"]; }
			set { Int["color_trc"] = (Int32?)value; }
		}

		/// <summary>
		/// Color space
		/// </summary>
		[DefaultValue(2), Description("Color space")]
		public colorspaceEnum? colorspace
		{
			// This option starts at 0 (rgb), while the primaries and transfer options start at 1.
			// 2, 8, 9 and 10 each have two names; ycgco and ycocg are both 8.
			get { return (colorspaceEnum?)Int["colorspace"]; }
			set { Int["colorspace"] = (Int32?)value; }
		}

		/// <summary>
		/// Color range
		/// </summary>
		[DefaultValue(0), Description("Color range")]
		public color_rangeEnum? color_range
		{
			// 0 is the default and carries two names, unknown and unspecified. tv/mpeg are 1 and
			// pc/jpeg are 2. From the help formulas, 8-bit samples span 219*2^0 = 219 levels in
			// MPEG range and 2^8-1 = 255 in JPEG range; at 10 bits these are 876 and 1023.
			get { return (color_rangeEnum?)Int["color_range"]; }
			set { Int["color_range"] = (Int32?)value; }
		}

		/// <summary>
		/// Chroma sample location
		/// </summary>
		[DefaultValue(0), Description("Chroma sample location")]
		public chroma_sample_locationEnum? chroma_sample_location
		{
			// 0 has two names, unknown and unspecified. The member "top" here is a chroma position
			// and is unrelated to the "top" field-first option below.
			get { return (chroma_sample_locationEnum?)Int["chroma_sample_location"]; }
			set { Int["chroma_sample_location"] = (Int32?)value; }
		}

		/// <summary>
		/// Select multithreading type
		/// </summary>
		[DefaultValue(null), Description("Select multithreading type")]
		public thread_typeEnum? thread_type
		{
			// slice (1) and frame (2) can be set together, giving 3.
			get { return FlagsConverter.ParseAsFlags<thread_typeEnum>(Flags["thread_type"]); }
			set { Flags["thread_type"] = FlagsConverter.ToFlagsString<thread_typeEnum>(value); }
		}

		/// <summary>
		/// The refcounted_frames
		/// </summary>
		[DefaultValue(false), Description("The refcounted_frames")]
		public bool? refcounted_frames
		{
			// Being bool?, null, false and true are three distinct states at this level.
			get { return Bool["refcounted_frames"]; }
			set { Bool["refcounted_frames"] = value; }
		}

		/// <summary>
		/// The apply_cropping
		/// </summary>
		[DefaultValue(true), Description("The apply_cropping")]
		public bool? apply_cropping
		{
			// This is the only Bool option here whose default is true.
			get { return Bool["apply_cropping"]; }
			set { Bool["apply_cropping"] = value; }
		}

		/// <summary>
		/// Skip processing alpha
		/// </summary>
		[DefaultValue(false), Description("Skip processing alpha")]
		public bool? skip_alpha
		{
			get { return Bool["skip_alpha"]; }
			set { Bool["skip_alpha"] = value; }
		}

		/// <summary>
		/// Field order
		/// </summary>
		[DefaultValue(0), Description("Field order")]
		public field_orderEnum? field_order
		{
			// The definition allows 0 to 5 and defaults to 0, but the enum starts at progressive =
			// 1. A stored 0 reads back as (field_orderEnum)0, whose ToString is "0".
			get { return (field_orderEnum?)Int["field_order"]; }
			set { Int["field_order"] = (Int32?)value; }
		}

		/// <summary>
		/// Set information dump field separator
		/// </summary>
		[Description("Set information dump field separator")]
		public string dump_separator
		{
			// The definition gives no default, and this class passes the text through unchanged.
			get { return String["dump_separator"]; }
			set { String["dump_separator"] = value; }
		}

		/// <summary>
		/// List of decoders that are allowed to be used
		/// </summary>
		[Description("List of decoders that are allowed to be used")]
		public string codec_whitelist
		{
			// The whole list is one string value; this class neither splits nor checks it.
			get { return String["codec_whitelist"]; }
			set { String["codec_whitelist"] = value; }
		}

		/// <summary>
		/// Maximum number of pixels
		/// </summary>
		[DefaultValue(2147483647), Description("Maximum number of pixels")]
		public Int64? max_pixels
		{
			// This is the only Int64 option, yet its default and upper bound are 2147483647, which
			// is Int32.MaxValue. The limit is a pixel count, width times height: 1920x1080 is
			// 2,073,600 and 3840x2160 is 8,294,400, both far below it.
			get { return Int64["max_pixels"]; }
			set { Int64["max_pixels"] = value; }
		}

		/// <summary>
		/// The hwaccel_flags
		/// </summary>
		[DefaultValue(null), Description("The hwaccel_flags")]
		public hwaccel_flagsEnum? hwaccel_flags
		{
			// hwaccel_flagsEnum is ignore_level 1, allow_high_depth 2 and allow_profile_mismatch
			// 4, in definition order.
			get { return FlagsConverter.ParseAsFlags<hwaccel_flagsEnum>(Flags["hwaccel_flags"]); }
			set { Flags["hwaccel_flags"] = FlagsConverter.ToFlagsString<hwaccel_flagsEnum>(value); }
		}

		/// <summary>
		/// Number of extra hardware frames to allocate for the user
		/// </summary>
		[DefaultValue(-1), Description("Number of extra hardware frames to allocate for the user")]
		public Int32? extra_hw_frames
		{
			// -1 is both the default and the lower bound, so no value below -1 is in range.
			get { return Int["extra_hw_frames"]; }
			set { Int["extra_hw_frames"] = value; }
		}

		/// <summary>
		/// Set frame rate (Hz value, fraction or abbreviation) [rate]
		/// </summary>
		[Description("Set frame rate (Hz value, fraction or abbreviation) [rate]")]
		public string r
		{
			// This is text, not a number: the help allows a Hz value, a fraction or an
			// abbreviation, e.g. "25" or "30000/1001".
			get { return String["r"]; }
			set { String["r"] = value; }
		}

		/// <summary>
		/// Set frame size (WxH or abbreviation) [size]
		/// </summary>
		[Description("Set frame size (WxH or abbreviation) [size]")]
		public string s
		{
			// This is text in WxH form or an abbreviation, e.g. "1280x720".
			get { return String["s"]; }
			set { String["s"] = value; }
		}

		/// <summary>
		/// Disable video
		/// </summary>
		[Description("Disable video")]
		public bool vn
		{
			// This is a non-nullable bool backed by the Void bag. The option takes no argument, so
			// unlike the Bool options there is no separate null state here.
			get { return Void["vn"]; }
			set { Void["vn"] = value; }
		}

		/// <summary>
		/// Force video codec ('copy' to copy stream) [codec]
		/// </summary>
		[Description("Force video codec ('copy' to copy stream) [codec]")]
		public string vcodec
		{
			// Per the help text, "copy" is given instead of a codec name to copy the stream.
			get { return String["vcodec"]; }
			set { String["vcodec"] = value; }
		}

		/// <summary>
		/// Disable data
		/// </summary>
		[Description("Disable data")]
		public bool dn
		{
			// This follows the same Void pattern as vn: a plain bool with no null state.
			get { return Void["dn"]; }
			set { Void["dn"] = value; }
		}

		/// <summary>
		/// Set pixel format [format]
		/// </summary>
		[Description("Set pixel format [format]")]
		public string pix_fmt
		{
			// This is free text; the class does not check it against a list of formats.
			get { return String["pix_fmt"]; }
			set { String["pix_fmt"] = value; }
		}

		/// <summary>
		/// Top=1/bottom=0/auto=-1 field first
		/// </summary>
		[Description("Top=1/bottom=0/auto=-1 field first")]
		public Int32? top
		{
			// Per the help text, 1 means top field first, 0 bottom and -1 auto. The definition
			// sets no default and no bounds, so these three values are stated only in the help
			// text.
			get { return Int["top"]; }
			set { Int["top"] = value; }
		}

		/// <summary>
		/// Force video tag/fourcc [fourcc/tag]
		/// </summary>
		[Description("Force video tag/fourcc [fourcc/tag]")]
		public string vtag
		{
			// This holds a fourcc or tag as text; its length is not checked here.
			get { return String["vtag"]; }
			set { String["vtag"] = value; }
		}

		/// <summary>
		/// Use HW accelerated decoding [hwaccel name]
		/// </summary>
		[Description("Use HW accelerated decoding [hwaccel name]")]
		public string hwaccel
		{
			// The name, device and output format are three separate strings; nothing in this class
			// requires them to be set together.
			get { return String["hwaccel"]; }
			set { String["hwaccel"] = value; }
		}

		/// <summary>
		/// Select a device for HW acceleration [devicename]
		/// </summary>
		[Description("Select a device for HW acceleration [devicename]")]
		public string hwaccel_device
		{
			get { return String["hwaccel_device"]; }
			set { String["hwaccel_device"] = value; }
		}

		/// <summary>
		/// Select output format used with HW accelerated decoding [format]
		/// </summary>
		[Description("Select output format used with HW accelerated decoding [format]")]
		public string hwaccel_output_format
		{
			get { return String["hwaccel_output_format"]; }
			set { String["hwaccel_output_format"] = value; }
		}

		/// <summary>
		/// Automatically insert correct rotate filters
		/// </summary>
		[Description("Automatically insert correct rotate filters")]
		public bool? autorotate
		{
			// Unlike the other Bool options, the definition gives null for both the default and
			// falseValue, and the property has no DefaultValue attribute.
			get { return Bool["autorotate"]; }
			set { Bool["autorotate"] = value; }
		}

		#endregion

		/// <summary>
		///     Enum flags
		/// </summary>
		[Flags]
		public enum flagsEnum
		{
			/// <summary>
			/// No flag is set
			/// </summary>
			[Description("No flag is set")]
			none = 0,
			/// <summary>
			/// Allow decoders to produce unaligned output
			/// </summary>
			[Description("Allow decoders to produce unaligned output")]
			unaligned = 1,
			/// <summary>
			/// Only decode/encode grayscale
			/// </summary>
			[Description("Only decode/encode grayscale")]
			gray = 2,
			/// <summary>
			/// Input bitstream might be randomly truncated
			/// </summary>
			[Description("Input bitstream might be randomly truncated")]
			truncated = 4,
			/// <summary>
			/// Force low delay
			/// </summary>
			[Description("Force low delay")]
			low_delay = 8,
			/// <summary>
			/// Use only bitexact functions (except (I)DCT)
			/// </summary>
			[Description("Use only bitexact functions (except (I)DCT)")]
			bitexact = 16,
			/// <summary>
			/// Output even potentially corrupted frames
			/// </summary>
			[Description("Output even potentially corrupted frames")]
			output_corrupt = 32,
			/// <summary>
			/// Drop frames whose parameters differ from first decoded frame
			/// </summary>
			[Description("Drop frames whose parameters differ from first decoded frame")]
			drop_changed = 64
		}

		/// <summary>
		///     Enum flags2
		/// </summary>
		[Flags]
		public enum flags2Enum
		{
			/// <summary>
			/// No flag is set
			/// </summary>
			[Description("No flag is set")]
			none = 0,
			/// <summary>
			/// Ignore cropping information from sps
			/// </summary>
			[Description("Ignore cropping information from sps")]
			ignorecrop = 1,
			/// <summary>
			/// Frame data might be split into multiple chunks
			/// </summary>
			[Description("Frame data might be split into multiple chunks")]
			chunks = 2,
			/// <summary>
			/// Show all frames before the first keyframe
			/// </summary>
			[Description("Show all frames before the first keyframe")]
			showall = 4,
			/// <summary>
			/// Export motion vectors through frame side data
			/// </summary>
			[Description("Export motion vectors through frame side data")]
			export_mvs = 8,
			/// <summary>
			/// Do not skip samples and export skip information as frame side data
			/// </summary>
			[Description("Do not skip samples and export skip information as frame side data")]
			skip_manual = 16
		}

		/// <summary>
		///     Enum flags
		/// </summary>
		[Flags]
		public enum bugEnum
		{
			/// <summary>
			/// No flag is set
			/// </summary>
			[Description("No flag is set")]
			none = 0,
			/// <summary>
			/// The autodetect value
			/// </summary>
			[Description("The autodetect value")]
			autodetect = 1,
			/// <summary>
			/// Xvid interlacing bug (autodetected if FOURCC == XVIX)
			/// </summary>
			[Description("Xvid interlacing bug (autodetected if FOURCC == XVIX)")]
			xvid_ilace = 2,
			/// <summary>
			/// (autodetected if FOURCC == UMP4)
			/// </summary>
			[Description("(autodetected if FOURCC == UMP4)")]
			ump4 = 4,
			/// <summary>
			/// Padding bug (autodetected)
			/// </summary>
			[Description("Padding bug (autodetected)")]
			no_padding = 8,
			/// <summary>
			/// The amv value
			/// </summary>
			[Description("The amv value")]
			amv = 16,
			/// <summary>
			/// The qpel_chroma value
			/// </summary>
			[Description("The qpel_chroma value")]
			qpel_chroma = 32,
			/// <summary>
			/// Old standard qpel (autodetected per FOURCC/version)
			/// </summary>
			[Description("Old standard qpel (autodetected per FOURCC/version)")]
			std_qpel = 64,
			/// <summary>
			/// The qpel_chroma2 value
			/// </summary>
			[Description("The qpel_chroma2 value")]
			qpel_chroma2 = 128,
			/// <summary>
			/// Direct-qpel-blocksize bug (autodetected per FOURCC/version)
			/// </summary>
			[Description("Direct-qpel-blocksize bug (autodetected per FOURCC/version)")]
			direct_blocksize = 256,
			/// <summary>
			/// Edge padding bug (autodetected per FOURCC/version)
			/// </summary>
			[Description("Edge padding bug (autodetected per FOURCC/version)")]
			edge = 512,
			/// <summary>
			/// The hpel_chroma value
			/// </summary>
			[Description("The hpel_chroma value")]
			hpel_chroma = 1024,
			/// <summary>
			/// The dc_clip value
			/// </summary>
			[Description("The dc_clip value")]
			dc_clip = 2048,
			/// <summary>
			/// Work around various bugs in Microsoft's broken decoders
			/// </summary>
			[Description("Work around various bugs in Microsoft's broken decoders")]
			ms = 4096,
			/// <summary>
			/// Truncated frames
			/// </summary>
			[Description("Truncated frames")]
			trunc = 8192,
			/// <summary>
			/// The iedge value
			/// </summary>
			[Description("The iedge value")]
			iedge = 16384
		}

		/// <summary>
		///     Enum strict_enum
		/// </summary>
		public enum strictEnum
		{
			/// <summary>
			/// Strictly conform to a older more strict version of the spec or reference software
			/// </summary>
			[Description("Strictly conform to a older more strict version of the spec or reference software")]
			very = 2,
			/// <summary>
			/// Strictly conform to all the things in the spec no matter what the consequences
			/// </summary>
			[Description("Strictly conform to all the things in the spec no matter what the consequences")]
			strict = 1,
			/// <summary>
			/// The normal value
			/// </summary>
			[Description("The normal value")]
			normal = 0,
			/// <summary>
			/// Allow unofficial extensions
			/// </summary>
			[Description("Allow unofficial extensions")]
			unofficial = -1,
			/// <summary>
			/// Allow non-standardized experimental things
			/// </summary>
			[Description("Allow non-standardized experimental things")]
			experimental = -2
		}

		/// <summary>
		///     Enum flags
		/// </summary>
		[Flags]
		public enum err_detectEnum
		{
			/// <summary>
			/// No flag is set
			/// </summary>
			[Description("No flag is set")]
			none = 0,
			/// <summary>
			/// Verify embedded CRCs
			/// </summary>
			[Description("Verify embedded CRCs")]
			crccheck = 1,
			/// <summary>
			/// Detect bitstream specification deviations
			/// </summary>
			[Description("Detect bitstream specification deviations")]
			bitstream = 2,
			/// <summary>
			/// Detect improper bitstream length
			/// </summary>
			[Description("Detect improper bitstream length")]
			buffer = 4,
			/// <summary>
			/// Abort decoding on minor error detection
			/// </summary>
			[Description("Abort decoding on minor error detection")]
			explode = 8,
			/// <summary>
			/// Ignore errors
			/// </summary>
			[Description("Ignore errors")]
			ignore_err = 16,
			/// <summary>
			/// Consider things that violate the spec, are fast to check and have not been seen in the wild as errors
			/// </summary>
			[Description("Consider things that violate the spec, are fast to check and have not been seen in the wild as errors")]
			careful = 32,
			/// <summary>
			/// Consider all spec non compliancies as errors
			/// </summary>
			[Description("Consider all spec non compliancies as errors")]
			compliant = 64,
			/// <summary>
			/// Consider things that a sane encoder should not do as an error
			/// </summary>
			[Description("Consider things that a sane encoder should not do as an error")]
			aggressive = 128
		}

		/// <summary>
		///     Enum idct_enum
		/// </summary>
		public enum idctEnum
		{
			/// <summary>
			/// The auto value
			/// </summary>
			[Description("The auto value")]
			auto = 0,
			/// <summary>
			/// The int value
			/// </summary>
			[Description("The int value")]
			@int = 1,
			/// <summary>
			/// The simple value
			/// </summary>
			[Description("The simple value")]
			simple = 2,
			/// <summary>
			/// The simplemmx value
			/// </summary>
			[Description("The simplemmx value")]
			simplemmx = 3,
			/// <summary>
			/// The arm value
			/// </summary>
			[Description("The arm value")]
			arm = 7,
			/// <summary>
			/// The altivec value
			/// </summary>
			[Description("The altivec value")]
			altivec = 8,
			/// <summary>
			/// The simplearm value
			/// </summary>
			[Description("The simplearm value")]
			simplearm = 10,
			/// <summary>
			/// The simplearmv5te value
			/// </summary>
			[Description("The simplearmv5te value")]
			simplearmv5te = 16,
			/// <summary>
			/// The simplearmv6 value
			/// </summary>
			[Description("The simplearmv6 value")]
			simplearmv6 = 17,
			/// <summary>
			/// The simpleneon value
			/// </summary>
			[Description("The simpleneon value")]
			simpleneon = 22,
			/// <summary>
			/// The xvid value
			/// </summary>
			[Description("The xvid value")]
			xvid = 14,
			/// <summary>
			/// Deprecated, for compatibility only
			/// </summary>
			[Description("Deprecated, for compatibility only")]
			xvidmmx = 14,
			/// <summary>
			/// Floating point AAN IDCT
			/// </summary>
			[Description("Floating point AAN IDCT")]
			faani = 20,
			/// <summary>
			/// The simpleauto value
			/// </summary>
			[Description("The simpleauto value")]
			simpleauto = 128
		}

		/// <summary>
		///     Enum flags
		/// </summary>
		[Flags]
		public enum ecEnum
		{
			/// <summary>
			/// No flag is set
			/// </summary>
			[Description("No flag is set")]
			none = 0,
			/// <summary>
			/// Iterative motion vector (MV) search (slow)
			/// </summary>
			[Description("Iterative motion vector (MV) search (slow)")]
			guess_mvs = 1,
			/// <summary>
			/// Use strong deblock filter for damaged MBs
			/// </summary>
			[Description("Use strong deblock filter for damaged MBs")]
			deblock = 2,
			/// <summary>
			/// Favor predicting from the previous frame
			/// </summary>
			[Description("Favor predicting from the previous frame")]
			favor_inter = 4
		}

		/// <summary>
		///     Enum flags
		/// </summary>
		[Flags]
		public enum debugEnum
		{
			/// <summary>
			/// No flag is set
			/// </summary>
			[Description("No flag is set")]
			none = 0,
			/// <summary>
			/// Picture info
			/// </summary>
			[Description("Picture info")]
			pict = 1,
			/// <summary>
			/// The bitstream value
			/// </summary>
			[Description("The bitstream value")]
			bitstream = 2,
			/// <summary>
			/// Macroblock (MB) type
			/// </summary>
			[Description("Macroblock (MB) type")]
			mb_type = 4,
			/// <summary>
			/// Per-block quantization parameter (QP)
			/// </summary>
			[Description("Per-block quantization parameter (QP)")]
			qp = 8,
			/// <summary>
			/// The dct_coeff value
			/// </summary>
			[Description("The dct_coeff value")]
			dct_coeff = 16,
			/// <summary>
			/// The green_metadata value
			/// </summary>
			[Description("The green_metadata value")]
			green_metadata = 32,
			/// <summary>
			/// The skip value
			/// </summary>
			[Description("The skip value")]
			skip = 64,
			/// <summary>
			/// The startcode value
			/// </summary>
			[Description("The startcode value")]
			startcode = 128,
			/// <summary>
			/// Error recognition
			/// </summary>
			[Description("Error recognition")]
			er = 256,
			/// <summary>
			/// Memory management control operations (H.264)
			/// </summary>
			[Description("Memory management control operations (H.264)")]
			mmco = 512,
			/// <summary>
			/// The bugs value
			/// </summary>
			[Description("The bugs value")]
			bugs = 1024,
			/// <summary>
			/// Picture buffer allocations
			/// </summary>
			[Description("Picture buffer allocations")]
			buffers = 2048,
			/// <summary>
			/// Threading operations
			/// </summary>
			[Description("Threading operations")]
			thread_ops = 4096,
			/// <summary>
			/// Skip motion compensation
			/// </summary>
			[Description("Skip motion compensation")]
			nomc = 8192
		}

		/// <summary>
		///     Enum skip_loop_filter_enum
		/// </summary>
		public enum skip_loop_filterEnum
		{
			/// <summary>
			/// Discard no frame
			/// </summary>
			[Description("Discard no frame")]
			none = -16,
			/// <summary>
			/// Discard useless frames
			/// </summary>
			[Description("Discard useless frames")]
			@default = 0,
			/// <summary>
			/// Discard all non-reference frames
			/// </summary>
			[Description("Discard all non-reference frames")]
			noref = 8,
			/// <summary>
			/// Discard all bidirectional frames
			/// </summary>
			[Description("Discard all bidirectional frames")]
			bidir = 16,
			/// <summary>
			/// Discard all frames except keyframes
			/// </summary>
			[Description("Discard all frames except keyframes")]
			nokey = 32,
			/// <summary>
			/// Discard all frames except I frames
			/// </summary>
			[Description("Discard all frames except I frames")]
			nointra = 24,
			/// <summary>
			/// Discard all frames
			/// </summary>
			[Description("Discard all frames")]
			all = 48
		}

		/// <summary>
		///     Enum skip_idct_enum
		/// </summary>
		public enum skip_idctEnum
		{
			/// <summary>
			/// Discard no frame
			/// </summary>
			[Description("Discard no frame")]
			none = -16,
			/// <summary>
			/// Discard useless frames
			/// </summary>
			[Description("Discard useless frames")]
			@default = 0,
			/// <summary>
			/// Discard all non-reference frames
			/// </summary>
			[Description("Discard all non-reference frames")]
			noref = 8,
			/// <summary>
			/// Discard all bidirectional frames
			/// </summary>
			[Description("Discard all bidirectional frames")]
			bidir = 16,
			/// <summary>
			/// Discard all frames except keyframes
			/// </summary>
			[Description("Discard all frames except keyframes")]
			nokey = 32,
			/// <summary>
			/// Discard all frames except I frames
			/// </summary>
			[Description("Discard all frames except I frames")]
			nointra = 24,
			/// <summary>
			/// Discard all frames
			/// </summary>
			[Description("Discard all frames")]
			all = 48
		}

		/// <summary>
		///     Enum skip_frame_enum
		/// </summary>
		public enum skip_frameEnum
		{
			/// <summary>
			/// Discard no frame
			/// </summary>
			[Description("Discard no frame")]
			none = -16,
			/// <summary>
			/// Discard useless frames
			/// </summary>
			[Description("Discard useless frames")]
			@default = 0,
			/// <summary>
			/// Discard all non-reference frames
			/// </summary>
			[Description("Discard all non-reference frames")]
			noref = 8,
			/// <summary>
			/// Discard all bidirectional frames
			/// </summary>
			[Description("Discard all bidirectional frames")]
			bidir = 16,
			/// <summary>
			/// Discard all frames except keyframes
			/// </summary>
			[Description("Discard all frames except keyframes")]
			nokey = 32,
			/// <summary>
			/// Discard all frames except I frames
			/// </summary>
			[Description("Discard all frames except I frames")]
			nointra = 24,
			/// <summary>
			/// Discard all frames
			/// </summary>
			[Description("Discard all frames")]
			all = 48
		}

		/// <summary>
		///     Enum color_primaries_enum
		/// </summary>
		public enum color_primariesEnum
		{
			/// <summary>
			/// BT.709
			/// </summary>
			[Description("BT.709")]
			bt709 = 1,
			/// <summary>
			/// Unspecified
			/// </summary>
			[Description("Unspecified")]
			unknown = 2,
			/// <summary>
			/// BT.470 M
			/// </summary>
			[Description("BT.470 M")]
			bt470m = 4,
			/// <summary>
			/// BT.470 BG
			/// </summary>
			[Description("BT.470 BG")]
			bt470bg = 5,
			/// <summary>
			/// SMPTE 170 M
			/// </summary>
			[Description("SMPTE 170 M")]
			smpte170m = 6,
			/// <summary>
			/// SMPTE 240 M
			/// </summary>
			[Description("SMPTE 240 M")]
			smpte240m = 7,
			/// <summary>
			/// Film
			/// </summary>
			[Description("Film")]
			film = 8,
			/// <summary>
			/// BT.2020
			/// </summary>
			[Description("BT.2020")]
			bt2020 = 9,
			/// <summary>
			/// SMPTE 428-1
			/// </summary>
			[Description("SMPTE 428-1")]
			smpte428 = 10,
			/// <summary>
			/// SMPTE 428-1
			/// </summary>
			[Description("SMPTE 428-1")]
			smpte428_1 = 10,
			/// <summary>
			/// SMPTE 431-2
			/// </summary>
			[Description("SMPTE 431-2")]
			smpte431 = 11,
			/// <summary>
			/// SMPTE 422-1
			/// </summary>
			[Description("SMPTE 422-1")]
			smpte432 = 12,
			/// <summary>
			/// JEDEC P22
			/// </summary>
			[Description("JEDEC P22")]
			jedec_p22 = 22,
			/// <summary>
			/// Unspecified
			/// </summary>
			[Description("Unspecified")]
			unspecified = 2
		}

		/// <summary>
		///     Enum color_trc_enum
		/// </summary>
		public enum color_trcEnum
		{
			/// <summary>
			/// BT.709
			/// </summary>
			[Description("BT.709")]
			bt709 = 1,
			/// <summary>
			/// Unspecified
			/// </summary>
			[Description("Unspecified")]
			unknown = 2,
			/// <summary>
			/// BT.470 M
			/// </summary>
			[Description("BT.470 M")]
			gamma22 = 4,
			/// <summary>
			/// BT.470 BG
			/// </summary>
			[Description("BT.470 BG")]
			gamma28 = 5,
			/// <summary>
			/// SMPTE 170 M
			/// </summary>
			[Description("SMPTE 170 M")]
			smpte170m = 6,
			/// <summary>
			/// SMPTE 240 M
			/// </summary>
			[Description("SMPTE 240 M")]
			smpte240m = 7,
			/// <summary>
			/// Linear
			/// </summary>
			[Description("Linear")]
			linear = 8,
			/// <summary>
			/// Log
			/// </summary>
			[Description("Log")]
			log100 = 9,
			/// <summary>
			///  Log square root
			/// </summary>
			[Description("Log square root")]
			log316 = 10,
			/// <summary>
			/// IEC 61966-2-4
			/// </summary>
			[Description("IEC 61966-2-4")]
			iec61966_2_4 = 11,
			/// <summary>
			/// BT.1361
			/// </summary>
			[Description("BT.1361")]
			bt1361e = 12,
			/// <summary>
			/// IEC 61966-2-1
			/// </summary>
			[Description("IEC 61966-2-1")]
			iec61966_2_1 = 13,
			/// <summary>
			/// BT.2020 - 10 bit
			/// </summary>
			[Description("BT.2020 - 10 bit")]
			bt2020_10 = 14,
			/// <summary>
			/// BT.2020 - 12 bit
			/// </summary>
			[Description("BT.2020 - 12 bit")]
			bt2020_12 = 15,
			/// <summary>
			/// SMPTE 2084
			/// </summary>
			[Description("SMPTE 2084")]
			smpte2084 = 16,
			/// <summary>
			/// SMPTE 428-1
			/// </summary>
			[Description("SMPTE 428-1")]
			smpte428 = 17,
			/// <summary>
			/// ARIB STD-B67
			/// </summary>
			[Description("ARIB STD-B67")]
			arib_std_b67 = 18,
			/// <summary>
			/// Unspecified
			/// </summary>
			[Description("Unspecified")]
			unspecified = 2,
			/// <summary>
			/// Log
			/// </summary>
			[Description("Log")]
			log = 9,
			/// <summary>
			///  Log square root
			/// </summary>
			[Description("Log square root")]
			log_sqrt = 10,
			/// <summary>
			/// BT.1361
			/// </summary>
			[Description("BT.1361")]
			bt1361 = 12,
			/// <summary>
			/// BT.2020 - 10 bit
			/// </summary>
			[Description("BT.2020 - 10 bit")]
			bt2020_10bit = 14,
			/// <summary>
			/// BT.2020 - 12 bit
			/// </summary>
			[Description("BT.2020 - 12 bit")]
			bt2020_12bit = 15,
			/// <summary>
			/// SMPTE 428-1
			/// </summary>
			[Description("SMPTE 428-1")]
			smpte428_1 = 17
		}

		/// <summary>
		///     Enum colorspace_enum
		/// </summary>
		public enum colorspaceEnum
		{
			/// <summary>
			/// RGB
			/// </summary>
			[Description("RGB")]
			rgb = 0,
			/// <summary>
			/// BT.709
			/// </summary>
			[Description("BT.709")]
			bt709 = 1,
			/// <summary>
			/// Unspecified
			/// </summary>
			[Description("Unspecified")]
			unknown = 2,
			/// <summary>
			/// FCC
			/// </summary>
			[Description("FCC")]
			fcc = 4,
			/// <summary>
			/// BT.470 BG
			/// </summary>
			[Description("BT.470 BG")]
			bt470bg = 5,
			/// <summary>
			/// SMPTE 170 M
			/// </summary>
			[Description("SMPTE 170 M")]
			smpte170m = 6,
			/// <summary>
			/// SMPTE 240 M
			/// </summary>
			[Description("SMPTE 240 M")]
			smpte240m = 7,
			/// <summary>
			/// YCGCO
			/// </summary>
			[Description("YCGCO")]
			ycgco = 8,
			/// <summary>
			/// BT.2020 NCL
			/// </summary>
			[Description("BT.2020 NCL")]
			bt2020nc = 9,
			/// <summary>
			/// BT.2020 CL
			/// </summary>
			[Description("BT.2020 CL")]
			bt2020c = 10,
			/// <summary>
			/// SMPTE 2085
			/// </summary>
			[Description("SMPTE 2085")]
			smpte2085 = 11,
			/// <summary>
			/// Unspecified
			/// </summary>
			[Description("Unspecified")]
			unspecified = 2,
			/// <summary>
			/// YCGCO
			/// </summary>
			[Description("YCGCO")]
			ycocg = 8,
			/// <summary>
			/// BT.2020 NCL
			/// </summary>
			[Description("BT.2020 NCL")]
			bt2020_ncl = 9,
			/// <summary>
			/// BT.2020 CL
			/// </summary>
			[Description("BT.2020 CL")]
			bt2020_cl = 10
		}

		/// <summary>
		///     Enum color_range_enum
		/// </summary>
		public enum color_rangeEnum
		{
			/// <summary>
			/// Unspecified
			/// </summary>
			[Description("Unspecified")]
			unknown = 0,
			/// <summary>
			/// MPEG (219*2^(n-8))
			/// </summary>
			[Description("MPEG (219*2^(n-8))")]
			tv = 1,
			/// <summary>
			/// JPEG (2^n-1)
			/// </summary>
			[Description("JPEG (2^n-1)")]
			pc = 2,
			/// <summary>
			/// Unspecified
			/// </summary>
			[Description("Unspecified")]
			unspecified = 0,
			/// <summary>
			/// MPEG (219*2^(n-8))
			/// </summary>
			[Description("MPEG (219*2^(n-8))")]
			mpeg = 1,
			/// <summary>
			/// JPEG (2^n-1)
			/// </summary>
			[Description("JPEG (2^n-1)")]
			jpeg = 2
		}

		/// <summary>
		///     Enum chroma_sample_location_enum
		/// </summary>
		public enum chroma_sample_locationEnum
		{
			/// <summary>
			/// Unspecified
			/// </summary>
			[Description("Unspecified")]
			unknown = 0,
			/// <summary>
			/// Left
			/// </summary>
			[Description("Left")]
			left = 1,
			/// <summary>
			/// Center
			/// </summary>
			[Description("Center")]
			center = 2,
			/// <summary>
			/// Top-left
			/// </summary>
			[Description("Top-left")]
			topleft = 3,
			/// <summary>
			/// Top
			/// </summary>
			[Description("Top")]
			top = 4,
			/// <summary>
			/// Bottom-left
			/// </summary>
			[Description("Bottom-left")]
			bottomleft = 5,
			/// <summary>
			/// Bottom
			/// </summary>
			[Description("Bottom")]
			bottom = 6,
			/// <summary>
			/// Unspecified
			/// </summary>
			[Description("Unspecified")]
			unspecified = 0
		}

		/// <summary>
		///     Enum flags
		/// </summary>
		[Flags]
		public enum thread_typeEnum
		{
			/// <summary>
			/// No flag is set
			/// </summary>
			[Description("No flag is set")]
			none = 0,
			/// <summary>
			/// The slice value
			/// </summary>
			[Description("The slice value")]
			slice = 1,
			/// <summary>
			/// The frame value
			/// </summary>
			[Description("The frame value")]
			frame = 2
		}

		/// <summary>
		///     Enum field_order_enum
		/// </summary>
		public enum field_orderEnum
		{
			/// <summary>
			/// The progressive value
			/// </summary>
			[Description("The progressive value")]
			progressive = 1,
			/// <summary>
			/// The tt value
			/// </summary>
			[Description("The tt value")]
			tt = 2,
			/// <summary>
			/// The bb value
			/// </summary>
			[Description("The bb value")]
			bb = 3,
			/// <summary>
			/// The tb value
			/// </summary>
			[Description("The tb value")]
			tb = 4,
			/// <summary>
			/// The bt value
			/// </summary>
			[Description("The bt value")]
			bt = 5
		}

		/// <summary>
		///     Enum flags
		/// </summary>
		[Flags]
		public enum hwaccel_flagsEnum
		{
			/// <summary>
			/// No flag is set
			/// </summary>
			[Description("No flag is set")]
			none = 0,
			/// <summary>
			/// Ignore level even if the codec level used is unknown or higher than the maximum supported level reported by the hardware driver
			/// </summary>
			[Description("Ignore level even if the codec level used is unknown or higher than the maximum supported level reported by the hardware driver")]
			ignore_level = 1,
			/// <summary>
			/// Allow to output YUV pixel formats with a different chroma sampling than 4:2:0 and/or other than 8 bits per component
			/// </summary>
			[Description("Allow to output YUV pixel formats with a different chroma sampling than 4:2:0 and/or other than 8 bits per component")]
			allow_high_depth = 2,
			/// <summary>
			/// Attempt to decode anyway if HW accelerated decoder's supported profiles do not exactly match the stream
			/// </summary>
			[Description("Attempt to decode anyway if HW accelerated decoder's supported profiles do not exactly match the stream")]
			allow_profile_mismatch = 4
		}

	}
}
