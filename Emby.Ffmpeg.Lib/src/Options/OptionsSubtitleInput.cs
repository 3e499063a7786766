using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.Options
{
	/// <summary>
	/// Typed option set for one subtitle input stream. Every property key must match a name
	/// registered in the static table below, or the property reads and writes an option the table
	/// does not describe.
	/// </summary>
	[global::System.Serializable]
	public sealed class OptionsSubtitleInput : BaseOptions
	{
		/// <summary>
		/// The flags possible values.
		/// </summary>
		[FlagsAttribute]
		public enum flagsEnum
		{
			/// <summary>No flag is set.</summary>
			[Description("No flag is set")]
			none = 0,
			
			/// <summary>Use only bitexact functions (except (I)DCT)</summary>
			[Description("Use only bitexact functions (except (I)DCT)")]
			bitexact = 1<<0, // 0x0000000000000001 / 1
		}
		/// <summary>
		/// The sub_charenc_mode possible values.
		/// </summary>
		[FlagsAttribute]
		public enum sub_charenc_modeEnum
		{
			/// <summary>No flag is set.</summary>
			[Description("No flag is set")]
			none = 0,
			/// <summary>do_nothing</summary>
			[Description("The do_nothing value")]
			do_nothing = 1<<0, // 0x0000000000000001 / 1
			/// <summary>auto</summary>
			[Description("The auto value")]
			auto = 1<<1, // 0x0000000000000002 / 2
			/// <summary>pre_decoder</summary>
			[Description("The pre_decoder value")]
			pre_decoder = 1<<2, // 0x0000000000000004 / 4
			/// <summary>ignore</summary>
			[Description("The ignore value")]
			ignore = 1<<3, // 0x0000000000000008 / 8
		}
		/// <summary>
		/// The sub_text_format possible values.
		/// </summary>
		public enum sub_text_formatEnum
		{
			/// <summary>ass</summary>
			[Description("The ass value")]
			ass = 0x0000000000000000, // 0
			/// <summary>ass_with_timings</summary>
			[Description("The ass_with_timings value")]
			ass_with_timings = 0x0000000000000001, // 1
		}
		
		/// <summary>
		/// All instances share the one static table. The static constructor always runs before the
		/// first instance is built, so base never receives an unfilled table.
		/// </summary>
		public OptionsSubtitleInput()
			: base(OptionDefinitions, null)
		{ }
		
		/// <summary>
		/// Assigned only in the static constructor, since a getter-only static property can be set
		/// nowhere else.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; }
		
		/// <summary>
		/// The ffmpeg flags option.<br/>
		/// For available flags, see <see cref="flagsEnum"/>.
		/// </summary>
		[Description("The flags")]
		[DefaultValue(null)]
		public flagsEnum? flags
		{
			// A null value means the option is unset, matching DefaultValue(null). Member names of
			// flagsEnum mirror the names registered for "flags" in the table.
			get { return FlagsConverter.ParseAsFlags<flagsEnum>(Flags["flags"]); }
			set { Flags["flags"] = FlagsConverter.ToFlagsString<flagsEnum>(value); }
		}
		
		/// <summary>
		/// Set input text subtitles character encoding
		/// </summary>
		[Description("Set input text subtitles character encoding")]
		public string sub_charenc { get { return String["sub_charenc"]; } set { String["sub_charenc"] = value; } }
		
		/// <summary>
		/// The ffmpeg sub_charenc_mode option.<br/>
		/// For available flags, see <see cref="sub_charenc_modeEnum"/>.
		/// </summary>
		[Description("Set input text subtitles character encoding mode")]
		[DefaultValue(null)]
		public sub_charenc_modeEnum? sub_charenc_mode
		{
			// The members are distinct bits, so combinations can be stored. For example, auto |
			// ignore is 2 | 8 = 10.
			get { return FlagsConverter.ParseAsFlags<sub_charenc_modeEnum>(Flags["sub_charenc_mode"]); }
			set { Flags["sub_charenc_mode"] = FlagsConverter.ToFlagsString<sub_charenc_modeEnum>(value); }
		}
		
		/// <summary>
		/// The ffmpeg sub_text_format option.<br/>
		/// For available values see <see cref="sub_text_formatEnum"/>.
		/// </summary>
		[Description("Set decoded text subtitle format")]
		[DefaultValue(1)]
		public sub_text_formatEnum? sub_text_format { get { return (sub_text_formatEnum?)Int["sub_text_format"]; } set { Int["sub_text_format"] = (int?)value; } }
		
		/// <summary>
		/// Set information dump field separator
		/// </summary>
		[Description("Set information dump field separator")]
		public string dump_separator { get { return String["dump_separator"]; } set { String["dump_separator"] = value; } }
		
		/// <summary>
		/// List of decoders that are allowed to be used
		/// </summary>
		[Description("List of decoders that are allowed to be used")]
		public string codec_whitelist { get { return String["codec_whitelist"]; } set { String["codec_whitelist"] = value; } }
		
		/// <summary>
		/// Maximum number of pixels
		/// </summary>
		[Description("Maximum number of pixels")]
		[DefaultValue(2147483647)]
		public long? max_pixels { get { return Int64["max_pixels"]; } set { Int64["max_pixels"] = value; } }
		
		/// <summary>
		/// Set frame size (WxH or abbreviation) [size]
		/// </summary>
		[Description("Set frame size (WxH or abbreviation) [size]")]
		public string s { get { return String["s"]; } set { String["s"] = value; } }
		
		/// <summary>
		/// Disable subtitle
		/// </summary>
		[Description("Disable subtitle")]
		public bool sn { get { return Void["sn"]; } set { Void["sn"] = value; } }
		
		/// <summary>
		/// Force subtitle codec ('copy' to copy stream) [codec]
		/// </summary>
		[Description("Force subtitle codec ('copy' to copy stream) [codec]")]
		public string scodec { get { return String["scodec"]; } set { String["scodec"] = value; } }
		
		/// <summary>
		/// Set canvas size (WxH or abbreviation) [size]
		/// </summary>
		[Description("Set canvas size (WxH or abbreviation) [size]")]
		public string canvas_size { get { return String["canvas_size"]; } set { String["canvas_size"] = value; } }
		
		/// <summary>
		/// Fix subtitles time
		/// </summary>
		[Description("Fix subtitles time")]
		public bool fix_sub_duration { get { return Void["fix_sub_duration"]; } set { Void["fix_sub_duration"] = value; } }
		
		/// <summary>
		/// Scope flags for the definitions below. Several options share one constant, so changing a
		/// value changes the scope of every option that uses it.
		/// </summary>
		const AvOptionFlags ConstFlags1 = (AvOptionFlags)0x0000003B; // 59
		const AvOptionFlags ConstFlags2 = (AvOptionFlags)0x00000022; // 34
		const AvOptionFlags ConstFlags3 = (AvOptionFlags)0x0000003A; // 58
		const AvOptionFlags ConstFlags4 = (AvOptionFlags)0x00018030; // 98352
		const AvOptionFlags ConstFlags5 = (AvOptionFlags)0x00000000; // 0
		const AvOptionFlags ConstFlags6 = (AvOptionFlags)0x00008020; // 32800
		const AvOptionFlags ConstFlags7 = (AvOptionFlags)0x00018020; // 98336
		
		/// <summary>
		/// Builds the definition table once per type.
		/// </summary>
		static OptionsSubtitleInput()
		{
			var opt = new OptionDefCollection();
			// "flags" has an empty help text. Its only named value carries the same scope flags as
			// the option itself.
			opt.Add(new OptionDefFlags("flags", "", null, ConstFlags1, new FlagValueCollection
			{
				{"bitexact", "use only bitexact functions (except (I)DCT)", ConstFlags1}
			}));
			opt.Add(new OptionDefString("sub_charenc", "set input text subtitles character encoding", null, ConstFlags2));
			opt.Add(new OptionDefFlags("sub_charenc_mode", "set input text subtitles character encoding mode", null, ConstFlags2, new FlagValueCollection
			{
				{"do_nothing", null, ConstFlags2},
				{"auto", null, ConstFlags2},
				{"pre_decoder", null, ConstFlags2},
				{"ignore", null, ConstFlags2},
			}));
			// Default 1 (ass_with_timings), allowed range 0 to 1. Enum values outside that range
			// would not fit the definition, because the property casts straight to int.
			opt.Add(new OptionDefEnum("sub_text_format", "set decoded text subtitle format", 1, ConstFlags2, 0, 1, null, new EnumValueCollection
			{
				{ 0x0000000000000000, "ass", null, ConstFlags2}, // 0
				{ 0x0000000000000001, "ass_with_timings", null, ConstFlags2}, // 1
			}));
			opt.Add(new OptionDefString("dump_separator", "set information dump field separator", null, ConstFlags1));
			opt.Add(new OptionDefString("codec_whitelist", "List of decoders that are allowed to be used", null, ConstFlags3));
			// Both the default and the upper bound are 2147483647 (int.MaxValue), so any allowed
			// value fits in an int even though the property is typed long.
			opt.Add(new OptionDefInt64("max_pixels", "Maximum number of pixels", 2147483647, ConstFlags1, 0, 2147483647));
			opt.Add(new OptionDefString("s", "set frame size (WxH or abbreviation) [size]", null, ConstFlags4));
			// Void options take no value. The bool property only records whether the option is
			// present, and no scope flags are given.
			opt.Add(new OptionDefVoid("sn", "disable subtitle"));
			opt.Add(new OptionDefString("scodec", "force subtitle codec ('copy' to copy stream) [codec]", null, ConstFlags6));
			opt.Add(new OptionDefString("canvas_size", "set canvas size (WxH or abbreviation) [size]", null, ConstFlags7));
			opt.Add(new OptionDefVoid("fix_sub_duration", "fix subtitles time"));
			// Published last, so readers of OptionDefinitions only ever see the complete table.
			OptionDefinitions = opt;
		}
	}
}
