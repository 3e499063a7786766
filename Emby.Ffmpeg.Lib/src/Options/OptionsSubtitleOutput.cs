/*
 * Gives typed access to the options of a subtitle output stream. Each property reads or writes one
 * named slot in an indexer inherited from the base class (String, Int64, Flags or Void), keyed by
 * the option's own name. The static constructor builds the shared OptionDefinitions collection
 * once, and each instance passes that same collection to OptionsOutputStream. The flags property
 * converts between flagsEnum and the stored flags string through FlagsConverter, so callers work
 * with the enum while the slot holds text.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;

namespace Emby.Ffmpeg.Lib.Options
{
	/// <summary>
	/// The options are kept in the base indexers rather than in fields of this class.
	/// </summary>
	[global::System.Serializable]
	public sealed class OptionsSubtitleOutput : OptionsOutputStream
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
		/// C# runs the static constructor before the first instance is built, so OptionDefinitions
		/// is already filled when it is passed to the base.
		/// </summary>
		public OptionsSubtitleOutput()
			: base(OptionDefinitions)
		{ }
		
		/// <summary>
		/// Get-only, so only the static constructor can assign it, and every instance shares this
		/// one collection.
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
			// The getter parses the stored flags string back into flagsEnum; with one defined bit,
			// a set value is either none or bitexact (1).
			get { return FlagsConverter.ParseAsFlags<flagsEnum>(Flags["flags"]); }
			// The setter turns the enum into the flags string stored under "flags", the same name
			// the static constructor registers.
			set { Flags["flags"] = FlagsConverter.ToFlagsString<flagsEnum>(value); }
		}
		
		/// <summary>
		/// Set information dump field separator
		/// </summary>
		[Description("Set information dump field separator")]
		public string dump_separator { get { return String["dump_separator"]; } set { String["dump_separator"] = value; } }
		
		/// <summary>
		/// Maximum number of pixels
		/// </summary>
		[Description("Maximum number of pixels")]
		[DefaultValue(2147483647)]
		public long? max_pixels { get { return Int64["max_pixels"]; } set { Int64["max_pixels"] = value; } }
		
		/// <summary>
		/// Add metadata [string=string]
		/// </summary>
		[Description("Add metadata [string=string]")]
		public string metadata { get { return String["metadata"]; } set { String["metadata"] = value; } }
		
		/// <summary>
		/// Set stream filtergraph [filter_graph]
		/// </summary>
		[Description("Set stream filtergraph [filter_graph]")]
		public string filter { get { return String["filter"]; } set { String["filter"] = value; } }
		
		/// <summary>
		/// Disposition
		/// </summary>
		[Description("Disposition")]
		public string disposition { get { return String["disposition"]; } set { String["disposition"] = value; } }
		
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
		/// Force subtitle tag/fourcc [fourcc/tag]
		/// </summary>
		[Description("Force subtitle tag/fourcc [fourcc/tag]")]
		public string stag { get { return String["stag"]; } set { String["stag"] = value; } }
		
		/// <summary>
		/// A comma-separated list of bitstream filters [bitstream_filters]
		/// </summary>
		[Description("A comma-separated list of bitstream filters [bitstream_filters]")]
		public string bsf { get { return String["bsf"]; } set { String["bsf"] = value; } }
		
		/// <summary>
		/// Option flag masks shared among the definitions below; several options reuse the same
		/// mask.
		/// </summary>
		const AvOptionFlags ConstFlags1 = (AvOptionFlags)0x0000003B; // 59
		const AvOptionFlags ConstFlags2 = (AvOptionFlags)0x00018038; // 98360
		const AvOptionFlags ConstFlags3 = (AvOptionFlags)0x00018030; // 98352
		const AvOptionFlags ConstFlags4 = (AvOptionFlags)0x00000000; // 0
		const AvOptionFlags ConstFlags5 = (AvOptionFlags)0x00008020; // 32800
		const AvOptionFlags ConstFlags6 = (AvOptionFlags)0x00028020; // 163872
		const AvOptionFlags ConstFlags7 = (AvOptionFlags)0x00038038; // 229432
		
		/// <summary>
		/// Each property's key string is the same name used by one definition here, so the typed
		/// properties and the definitions describe the same options.
		/// </summary>
		static OptionsSubtitleOutput()
		{
			var opt = new OptionDefCollection();
			opt.Add(new OptionDefFlags("flags", "", null, ConstFlags1, new FlagValueCollection
			{
				{"bitexact", "use only bitexact functions (except (I)DCT)", ConstFlags1}
			}));
			opt.Add(new OptionDefString("dump_separator", "set information dump field separator", null, ConstFlags1));
			// The default and the upper bound are both 2147483647, the largest 32-bit signed
			// integer, with 0 as the lower bound.
			opt.Add(new OptionDefInt64("max_pixels", "Maximum number of pixels", 2147483647, ConstFlags1, 0, 2147483647));
			opt.Add(new OptionDefString("metadata", "add metadata [string=string]", null, ConstFlags2));
			opt.Add(new OptionDefString("filter", "set stream filtergraph [filter_graph]", null, ConstFlags2));
			opt.Add(new OptionDefString("disposition", "disposition", null, ConstFlags2));
			opt.Add(new OptionDefString("s", "set frame size (WxH or abbreviation) [size]", null, ConstFlags3));
			// sn is a void option built from only a name and help text; its property reads and
			// writes it as a bool through the Void indexer.
			opt.Add(new OptionDefVoid("sn", "disable subtitle"));
			opt.Add(new OptionDefString("scodec", "force subtitle codec ('copy' to copy stream) [codec]", null, ConstFlags5));
			opt.Add(new OptionDefString("stag", "force subtitle tag/fourcc [fourcc/tag]", null, ConstFlags6));
			opt.Add(new OptionDefString("bsf", "A comma-separated list of bitstream filters [bitstream_filters]", null, ConstFlags7));
			// The collection is assigned only after every definition has been added.
			OptionDefinitions = opt;
		}
	}
}
