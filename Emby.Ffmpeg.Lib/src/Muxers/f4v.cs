/*
 * Describes the f4v muxer to the library: its key, description, file extension, MIME type, default
 * h264 video and aac audio codecs, no subtitle codec, and a static table of the encoding options
 * it accepts. The constructor passes all of these to MuxerBase. The typed properties below read
 * and write option values through the inherited Options store, using the same name strings that
 * appear in the table. Flag options convert between the nested flag enums and their stored form
 * with ParseAsFlags and ToFlagsString, while write_prft is cast between its enum and an int.
 */
using System;
using System.ComponentModel;
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Muxers;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
namespace Emby.Ffmpeg.Lib.Muxers
{
	/// <summary>
	/// Every instance passes the same static OptionDefinitions table to the base, so the option
	/// definitions are not per-instance state.
	/// </summary>
	[Serializable]
	public sealed class f4v : MuxerBase
	{

		/// <summary>
		/// Static fields are fully initialized before this instance constructor runs, so the static
		/// readonly extension and codec fields passed here are already assigned.
		/// </summary>
		public f4v()
		: base(
		ConstKey,
		ConstDescription,
		ConstExtensions,
		ConstMimeType, ConstVideoCodec, ConstAudioCodec, ConstSubtitleCodec,
		OptionDefinitions
		)
		{
		}
		/// <summary>
		/// Static initializers run in textual order. This table may use ConstFlags1 because it is a
		/// compile-time constant, but a static readonly field declared further down would still be
		/// null while this runs. Each entry's name must match the key string used by its property
		/// below. The movflags and rtpflags value lists are in the same order as the bits of
		/// movflagsEnum and rtpflagsEnum.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
		{
			new OptionDefFlags(
				"movflags",
				"MOV muxer flags",
				null,
				ConstFlags1,
				new FlagValueCollection
				{
									{ "rtphint", "Add RTP hint tracks",ConstFlags1 },
									{ "empty_moov", "Make the initial moov atom empty",ConstFlags1 },
									{ "frag_keyframe", "Fragment at video keyframes",ConstFlags1 },
									{ "frag_every_frame", "Fragment at every frame",ConstFlags1 },
									{ "separate_moof", "Write separate moof/mdat atoms for each track",ConstFlags1 },
									{ "frag_custom", "Flush fragments on caller requests",ConstFlags1 },
									{ "isml", "Create a live smooth streaming feed (for pushing to a publishing point)",ConstFlags1 },
									{ "faststart", "Run a second pass to put the index (moov atom) at the beginning of the file",ConstFlags1 },
									{ "omit_tfhd_offset", "Omit the base data offset in tfhd atoms",ConstFlags1 },
									{ "disable_chpl", "Disable Nero chapter atom",ConstFlags1 },
									{ "default_base_moof", "Set the default-base-is-moof flag in tfhd atoms",ConstFlags1 },
									{ "dash", "Write DASH compatible fragmented MP4",ConstFlags1 },
									{ "cmaf", "Write CMAF compatible fragmented MP4",ConstFlags1 },
									{ "frag_discont", "Signal that the next fragment is discontinuous from earlier ones",ConstFlags1 },
									{ "delay_moov", "Delay writing the initial moov until the first fragment is cut, or until the first fragment flush",ConstFlags1 },
									{ "global_sidx", "Write a global sidx index at the start of the file",ConstFlags1 },
									{ "skip_sidx", "Skip writing of sidx atom",ConstFlags1 },
									{ "write_colr", "Write colr atom even if the color info is unspecified (Experimental, may be renamed or changed, do not use from scripts)",ConstFlags1 },
									{ "prefer_icc", "If writing colr atom prioritise usage of ICC profile if it exists in stream packet side data",ConstFlags1 },
									{ "write_gama", "Write deprecated gama atom",ConstFlags1 },
									{ "use_metadata_tags", "Use mdta atom for metadata.",ConstFlags1 },
									{ "skip_trailer", "Skip writing the mfra/tfra/mfro trailer for fragmented files",ConstFlags1 },
									{ "negative_cts_offsets", "Use negative CTS offsets (reducing the need for edit lists)",ConstFlags1 },
				}),
			new OptionDefInt(
				"moov_size",
				"maximum moov size so it can be placed at the begin",
				0,
				ConstFlags1,
				0,
				Int32.MaxValue),
			new OptionDefFlags(
				"rtpflags",
				"RTP muxer flags",
				null,
				ConstFlags1,
				new FlagValueCollection
				{
									{ "latm", "Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC",ConstFlags1 },
									{ "rfc2190", "Use RFC 2190 packetization instead of RFC 4629 for H.263",ConstFlags1 },
									{ "skip_rtcp", "Don't send RTCP sender reports",ConstFlags1 },
									{ "h264_mode0", "Use mode 0 for H.264 in RTP",ConstFlags1 },
									{ "send_bye", "Send RTCP BYE packets when finishing",ConstFlags1 },
				}),
			new OptionDefBool(
				"skip_iods",
				"Skip writing iods atom.",
				true,
				"True",
				ConstFlags1),
			new OptionDefInt(
				"iods_audio_profile",
				"iods audio profile atom.",
				-1,
				ConstFlags1,
				-1,
				255),
			new OptionDefInt(
				"iods_video_profile",
				"iods video profile atom.",
				-1,
				ConstFlags1,
				-1,
				255),
			new OptionDefInt(
				"frag_duration",
				"Maximum fragment duration",
				0,
				ConstFlags1,
				0,
				Int32.MaxValue),
			new OptionDefInt(
				"min_frag_duration",
				"Minimum fragment duration",
				0,
				ConstFlags1,
				0,
				Int32.MaxValue),
			new OptionDefInt(
				"frag_size",
				"Maximum fragment size",
				0,
				ConstFlags1,
				0,
				Int32.MaxValue),
			new OptionDefInt(
				"ism_lookahead",
				"Number of lookahead entries for ISM files",
				0,
				ConstFlags1,
				0,
				255),
			new OptionDefInt(
				"video_track_timescale",
				"set timescale of all video tracks",
				0,
				ConstFlags1,
				0,
				Int32.MaxValue),
			new OptionDefString(
				"brand",
				"Override major brand",
				null,
				ConstFlags1),
			new OptionDefBool(
				"use_editlist",
				"use edit list",
				null,
				"auto",
				ConstFlags1),
			new OptionDefInt(
				"fragment_index",
				"Fragment number of the next fragment",
				1,
				ConstFlags1,
				1,
				Int32.MaxValue),
			new OptionDefFloat(
				"mov_gamma",
				"gamma value for gama atom",
				0,
				ConstFlags1,
				0,
				10),
			new OptionDefInt(
				"frag_interleave",
				"Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead)",
				0,
				ConstFlags1,
				0,
				Int32.MaxValue),
			new OptionDefString(
				"encryption_scheme",
				"Configures the encryption scheme, allowed values are none, cenc-aes-ctr",
				null,
				ConstFlags1),
			new OptionDefBinary(
				"encryption_key",
				"The media encryption key (hex)",
				null,
				ConstFlags1),
			new OptionDefBinary(
				"encryption_kid",
				"The media encryption key identifier (hex)",
				null,
				ConstFlags1),
			new OptionDefBool(
				"use_stream_ids_as_track_ids",
				"use stream ids as track ids",
				false,
				"False",
				ConstFlags1),
			new OptionDefBool(
				"write_btrt",
				"force or disable writing btrt",
				null,
				"auto",
				ConstFlags1),
			new OptionDefBool(
				"write_tmcd",
				"force or disable writing tmcd",
				null,
				"auto",
				ConstFlags1),
			new OptionDefEnum(
				"write_prft",
				"Write producer reference time box with specified time source",
				0,
				ConstFlags1,
				0,
				2,
				null,
				new EnumValueCollection
				{
					{ 1, "wallclock", null,ConstFlags1 },
					{ 2, "pts", null,ConstFlags1 },

				}),
			new OptionDefBool(
				"empty_hdlr_name",
				"write zero-length name string in hdlr atoms within mdia and minf atoms",
				false,
				"False",
				ConstFlags1),
			new OptionDefInt(
				"movie_timescale",
				"set movie timescale",
				1000,
				ConstFlags1,
				1,
				Int32.MaxValue),
		};
		/// <summary>
		/// The getter parses the stored flag value into movflagsEnum, and the setter converts it
		/// back with ToFlagsString. Combine bits to set several flags, e.g. frag_keyframe |
		/// empty_moov is 4 | 2 = 6.
		/// </summary>
		[DefaultValue(null)]
		[Description("MOV muxer flags")]
		public movflagsEnum? movflags { get => Options.Flags["movflags"].ParseAsFlags<movflagsEnum>(); set => Options.Flags["movflags"] = value.ToFlagsString(); }
		/// <summary>
		/// Nullable like every option property here; the table allows 0 to Int32.MaxValue, with 0
		/// as the default.
		/// </summary>
		[DefaultValue(0)]
		[Description("Maximum moov size so it can be placed at the begin")]
		public int? moov_size { get => Options.Int["moov_size"]; set => Options.Int["moov_size"] = value; }
		/// <summary>
		/// Follows the same conversion path as movflags but with rtpflagsEnum, e.g. latm | send_bye
		/// is 1 | 16 = 17.
		/// </summary>
		[DefaultValue(null)]
		[Description("RTP muxer flags")]
		public rtpflagsEnum? rtpflags { get => Options.Flags["rtpflags"].ParseAsFlags<rtpflagsEnum>(); set => Options.Flags["rtpflags"] = value.ToFlagsString(); }
		/// <summary>
		/// Defaults to true in both this attribute and the option table, which also gives "True" as
		/// its display default.
		/// </summary>
		[DefaultValue(true)]
		[Description("Skip writing iods atom.")]
		public bool? skip_iods { get => Options.Bool["skip_iods"]; set => Options.Bool["skip_iods"] = value; }
		/// <summary>
		/// The table range is -1 to 255, so the default of -1 is also the lower bound;
		/// iods_video_profile below uses the same range.
		/// </summary>
		[DefaultValue(-1)]
		[Description("Iods audio profile atom.")]
		public int? iods_audio_profile { get => Options.Int["iods_audio_profile"]; set => Options.Int["iods_audio_profile"] = value; }
		[DefaultValue(-1)]
		[Description("Iods video profile atom.")]
		public int? iods_video_profile { get => Options.Int["iods_video_profile"]; set => Options.Int["iods_video_profile"] = value; }
		/// <summary>
		/// This option, min_frag_duration and frag_size share the range 0 to Int32.MaxValue with a
		/// default of 0.
		/// </summary>
		[DefaultValue(0)]
		[Description("Maximum fragment duration")]
		public int? frag_duration { get => Options.Int["frag_duration"]; set => Options.Int["frag_duration"] = value; }
		[DefaultValue(0)]
		[Description("Minimum fragment duration")]
		public int? min_frag_duration { get => Options.Int["min_frag_duration"]; set => Options.Int["min_frag_duration"] = value; }
		[DefaultValue(0)]
		[Description("Maximum fragment size")]
		public int? frag_size { get => Options.Int["frag_size"]; set => Options.Int["frag_size"] = value; }
		/// <summary>
		/// Has a narrower range than the other fragment options: 0 to 255.
		/// </summary>
		[DefaultValue(0)]
		[Description("Number of lookahead entries for ISM files")]
		public int? ism_lookahead { get => Options.Int["ism_lookahead"]; set => Options.Int["ism_lookahead"] = value; }
		[DefaultValue(0)]
		[Description("Set timescale of all video tracks")]
		public int? video_track_timescale { get => Options.Int["video_track_timescale"]; set => Options.Int["video_track_timescale"] = value; }
		/// <summary>
		/// String options carry no DefaultValue attribute; their table default is null.
		/// </summary>
		[Description("Override major brand")]
		public string brand { get => Options.String["brand"]; set => Options.String["brand"] = value; }
		/// <summary>
		/// The table default is null with the display default "auto", so null here means the choice
		/// is left unset rather than set to false.
		/// </summary>
		[DefaultValue(null)]
		[Description("Use edit list")]
		public bool? use_editlist { get => Options.Bool["use_editlist"]; set => Options.Bool["use_editlist"] = value; }
		/// <summary>
		/// Starts at 1, which is also the table's lower bound, so 0 falls outside the allowed
		/// range.
		/// </summary>
		[DefaultValue(1)]
		[Description("Fragment number of the next fragment")]
		public int? fragment_index { get => Options.Int["fragment_index"]; set => Options.Int["fragment_index"] = value; }
		/// <summary>
		/// Read and written through Options.Float; the table limits it to 0 through 10, with a
		/// default of 0.
		/// </summary>
		[DefaultValue(0)]
		[Description("Gamma value for gama atom")]
		public float? mov_gamma { get => Options.Float["mov_gamma"]; set => Options.Float["mov_gamma"] = value; }
		[DefaultValue(0)]
		[Description("Interleave samples within fragments (max number of consecutive samples, lower is tighter interleaving, but with more overhead)")]
		public int? frag_interleave { get => Options.Int["frag_interleave"]; set => Options.Int["frag_interleave"] = value; }
		/// <summary>
		/// A free string: the allowed values appear only in the description, and the table entry
		/// puts no limit on them.
		/// </summary>
		[Description("Configures the encryption scheme, allowed values are none, cenc-aes-ctr")]
		public string encryption_scheme { get => Options.String["encryption_scheme"]; set => Options.String["encryption_scheme"] = value; }
		/// <summary>
		/// Stored through Options.Binary but exposed as a string, matching the OptionDefBinary
		/// entry; encryption_kid below uses the same path.
		/// </summary>
		[Description("The media encryption key (hex)")]
		public string encryption_key { get => Options.Binary["encryption_key"]; set => Options.Binary["encryption_key"] = value; }
		[Description("The media encryption key identifier (hex)")]
		public string encryption_kid { get => Options.Binary["encryption_kid"]; set => Options.Binary["encryption_kid"] = value; }
		[DefaultValue(false)]
		[Description("Use stream ids as track ids")]
		public bool? use_stream_ids_as_track_ids { get => Options.Bool["use_stream_ids_as_track_ids"]; set => Options.Bool["use_stream_ids_as_track_ids"] = value; }
		/// <summary>
		/// Shares the null-with-"auto" default of use_editlist, and write_tmcd below does the same.
		/// </summary>
		[DefaultValue(null)]
		[Description("Force or disable writing btrt")]
		public bool? write_btrt { get => Options.Bool["write_btrt"]; set => Options.Bool["write_btrt"] = value; }
		[DefaultValue(null)]
		[Description("Force or disable writing tmcd")]
		public bool? write_tmcd { get => Options.Bool["write_tmcd"]; set => Options.Bool["write_tmcd"] = value; }
		/// <summary>
		/// Stored as an int and cast to the enum. The table allows 0 to 2 and defaults to 0, which
		/// has no named member, so the getter can return a write_prftEnum of 0 that is neither
		/// wallclock nor pts. A null value stays null through both casts.
		/// </summary>
		[DefaultValue(0)]
		[Description("Write producer reference time box with specified time source")]
		public write_prftEnum? write_prft { get => (write_prftEnum?)Options.Int["write_prft"]; set => Options.Int["write_prft"] = (int?)value; }
		[DefaultValue(false)]
		[Description("Write zero-length name string in hdlr atoms within mdia and minf atoms")]
		public bool? empty_hdlr_name { get => Options.Bool["empty_hdlr_name"]; set => Options.Bool["empty_hdlr_name"] = value; }
		/// <summary>
		/// The only integer option here with a default of 1000; its lower bound is 1, so 0 falls
		/// outside the range.
		/// </summary>
		[DefaultValue(1000)]
		[Description("Set movie timescale")]
		public int? movie_timescale { get => Options.Int["movie_timescale"]; set => Options.Int["movie_timescale"] = value; }
		/// <summary>
		/// Bit i matches the i-th entry of the movflags FlagValueCollection, e.g. faststart is 1
		/// &lt;&lt; 7 = 128.
		/// </summary>
		[Flags]
		public enum movflagsEnum : int
		{
			/// <summary>
			/// Zero value for an empty flag set; it has no entry in the option table.
			/// </summary>
			[Description("No flag is set")]
			none = 0,
			[Description("Add RTP hint tracks")]
			rtphint = 1 << 0,
			[Description("Make the initial moov atom empty")]
			empty_moov = 1 << 1,
			[Description("Fragment at video keyframes")]
			frag_keyframe = 1 << 2,
			[Description("Fragment at every frame")]
			frag_every_frame = 1 << 3,
			[Description("Write separate moof/mdat atoms for each track")]
			separate_moof = 1 << 4,
			[Description("Flush fragments on caller requests")]
			frag_custom = 1 << 5,
			[Description("Create a live smooth streaming feed (for pushing to a publishing point)")]
			isml = 1 << 6,
			[Description("Run a second pass to put the index (moov atom) at the beginning of the file")]
			faststart = 1 << 7,
			[Description("Omit the base data offset in tfhd atoms")]
			omit_tfhd_offset = 1 << 8,
			[Description("Disable Nero chapter atom")]
			disable_chpl = 1 << 9,
			[Description("Set the default-base-is-moof flag in tfhd atoms")]
			default_base_moof = 1 << 10,
			[Description("Write DASH compatible fragmented MP4")]
			dash = 1 << 11,
			[Description("Write CMAF compatible fragmented MP4")]
			cmaf = 1 << 12,
			[Description("Signal that the next fragment is discontinuous from earlier ones")]
			frag_discont = 1 << 13,
			[Description("Delay writing the initial moov until the first fragment is cut, or until the first fragment flush")]
			delay_moov = 1 << 14,
			[Description("Write a global sidx index at the start of the file")]
			global_sidx = 1 << 15,
			[Description("Skip writing of sidx atom")]
			skip_sidx = 1 << 16,
			[Description("Write colr atom even if the color info is unspecified (Experimental, may be renamed or changed, do not use from scripts)")]
			write_colr = 1 << 17,
			[Description("If writing colr atom prioritise usage of ICC profile if it exists in stream packet side data")]
			prefer_icc = 1 << 18,
			[Description("Write deprecated gama atom")]
			write_gama = 1 << 19,
			[Description("Use mdta atom for metadata.")]
			use_metadata_tags = 1 << 20,
			[Description("Skip writing the mfra/tfra/mfro trailer for fragmented files")]
			skip_trailer = 1 << 21,
			[Description("Use negative CTS offsets (reducing the need for edit lists)")]
			negative_cts_offsets = 1 << 22,

		}
		/// <summary>
		/// Five single-bit values, 1 through 16, in the same order as the rtpflags table entries.
		/// </summary>
		[Flags]
		public enum rtpflagsEnum : int
		{
			[Description("No flag is set")]
			none = 0,
			[Description("Use MP4A-LATM packetization instead of MPEG4-GENERIC for AAC")]
			latm = 1 << 0,
			[Description("Use RFC 2190 packetization instead of RFC 4629 for H.263")]
			rfc2190 = 1 << 1,
			[Description("Don't send RTCP sender reports")]
			skip_rtcp = 1 << 2,
			[Description("Use mode 0 for H.264 in RTP")]
			h264_mode0 = 1 << 3,
			[Description("Send RTCP BYE packets when finishing")]
			send_bye = 1 << 4,

		}
		/// <summary>
		/// Not a flags enum: the numbers 1 and 2 must match the EnumValueCollection entries of
		/// write_prft, and 0 has no member.
		/// </summary>
		public enum write_prftEnum : int
		{
			[Description("The wallclock value")]
			wallclock = 1,
			[Description("The pts value")]
			pts = 2,

		}
		/// <summary>
		/// Every option and flag value in the table uses this encoding flag.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.Encoding;
		/// <summary>
		/// The key passed to MuxerBase; the same text is also the only file extension below.
		/// </summary>
		private const string ConstKey = "f4v";
		private const string ConstDescription = "F4V Adobe Flash Video";
		private static readonly string[] ConstExtensions = { "f4v" };
		private const string ConstMimeType = "application/f4v";
		/// <summary>
		/// Default codecs passed to the base: h264 for video, aac for audio, and null for
		/// subtitles.
		/// </summary>
		private static readonly VideoMediaTypes? ConstVideoCodec = VideoMediaTypes.h264;
		private static readonly AudioMediaTypes? ConstAudioCodec = AudioMediaTypes.aac;
		private static readonly SubtitleMediaTypes? ConstSubtitleCodec = null;
	}
}
