/*
 * Describes a single-input, single-output video filter with field modes and field-swap switches
 * for the luma, chroma and alpha planes, for use through VideoFilterBase. OptionDefinitions lists
 * twelve options, a long and a short name for each mode and swap setting. The constructor hands
 * that collection, the pins and the capability flags to the base class. Every property reads and
 * writes the inherited Options store under a key produced by nameof, so each property name has to
 * stay identical to the option name it wraps. Mode values travel as nullable ints and are cast to
 * and from the matching enum.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Extensions;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
	[Serializable]
	public sealed class InterleaveFilter : VideoFilterBase
	{
		/// <summary>
		/// Bitwise OR of the video-parameter and filtering flags; every option definition below
		/// receives this same value.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam |
			AvOptionFlags.Filtering;

		/// <summary>
		/// Key passed to the base constructor; it differs from the class name, so the class name
		/// cannot stand in for it.
		/// </summary>
		private const string ConstKey = "il";
		private const string ConstDescription = "Deinterleave or interleave fields";

		/// <summary>
		/// Static arrays, so every instance passes the same pin objects to the base constructor:
		/// one video input and one video output.
		/// </summary>
		private static readonly InputPin[] ConstInputs = { new VideoInputPin() };
		private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin() };

		/// <summary>
		/// These three flags go positionally into the base constructor as slice threading, timeline
		/// and commands. Swapping two of them would still compile, so keep their order matched to
		/// the base call.
		/// </summary>
		private const bool ConstSliceThreading = false;
		private const bool ConstTimeline = true;
		private const bool ConstCommands = false;

		/// <summary>
		/// Backs luma_mode. The short names share numbers with the full names (InterleaveShort and
		/// interleave are both 1), so converting 1 to text may yield either name and comparisons
		/// cannot tell them apart. The values 0 to 2 line up with the 0 and 2 given to the
		/// definition.
		/// </summary>
		public enum luma_modeEnum
		{
			[Description("The none value")]
			none = 0,
			[Description("The interleave value")]
			interleave = 1,
			[Description("The i value")]
			InterleaveShort = 1,
			[Description("The deinterleave value")]
			deinterleave = 2,
			[Description("The d value")]
			DeinterleaveShort = 2
		}
		
		/// <summary>
		/// Same members and numbers as luma_modeEnum but a separate type, because the l property is
		/// typed by it; a luma_modeEnum value needs a cast before it can be assigned here.
		/// </summary>
		public enum lEnum
		{
			[Description("The none value")]
			none = 0,
			[Description("The interleave value")]
			interleave = 1,
			[Description("The i value")]
			InterleaveShort = 1,
			[Description("The deinterleave value")]
			deinterleave = 2,
			[Description("The d value")]
			DeinterleaveShort = 2
		}
		
		/// <summary>
		/// Backs chroma_mode and is built like luma_modeEnum, with the same 0 to 2 numbering and
		/// duplicate short names.
		/// </summary>
		public enum chroma_modeEnum
		{
			[Description("The none value")]
			none = 0,
			[Description("The interleave value")]
			interleave = 1,
			[Description("The i value")]
			InterleaveShort = 1,
			[Description("The deinterleave value")]
			deinterleave = 2,
			[Description("The d value")]
			DeinterleaveShort = 2
		}
		
		public enum cEnum
		{
			[Description("The none value")]
			none = 0,
			[Description("The interleave value")]
			interleave = 1,
			[Description("The i value")]
			InterleaveShort = 1,
			[Description("The deinterleave value")]
			deinterleave = 2,
			[Description("The d value")]
			DeinterleaveShort = 2
		}
		
		public enum alpha_modeEnum
		{
			[Description("The none value")]
			none = 0,
			[Description("The interleave value")]
			interleave = 1,
			[Description("The i value")]
			InterleaveShort = 1,
			[Description("The deinterleave value")]
			deinterleave = 2,
			[Description("The d value")]
			DeinterleaveShort = 2
		}
		
		public enum aEnum
		{
			[Description("The none value")]
			none = 0,
			[Description("The interleave value")]
			interleave = 1,
			[Description("The i value")]
			InterleaveShort = 1,
			[Description("The deinterleave value")]
			deinterleave = 2,
			[Description("The d value")]
			DeinterleaveShort = 2
		}
		
        /// <summary>
        /// Each mode definition takes its default from the enum's none value (0) and attaches the
        /// constants none, interleave and deinterleave, with interleave and deinterleave also given
        /// i and d. The swap definitions default to false. Long and short names are separate
        /// entries, for example luma_mode and l, so each has its own stored value.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection 
        { 
		    new OptionDefInt("luma_mode", "Select luma mode", 0, true, 0, 2, ConstFlags1, (int)luma_modeEnum.none, new OptionDefConstant("none", (int)luma_modeEnum.none), new OptionDefConstant("interleave", (int)luma_modeEnum.interleave, "i"), new OptionDefConstant("deinterleave", (int)luma_modeEnum.deinterleave, "d")),
		    new OptionDefInt("l", "Select luma mode", 0, true, 0, 2, ConstFlags1, (int)lEnum.none, new OptionDefConstant("none", (int)lEnum.none), new OptionDefConstant("interleave", (int)lEnum.interleave, "i"), new OptionDefConstant("deinterleave", (int)lEnum.deinterleave, "d")),
		    new OptionDefInt("chroma_mode", "Select chroma mode", 0, true, 0, 2, ConstFlags1, (int)chroma_modeEnum.none, new OptionDefConstant("none", (int)chroma_modeEnum.none), new OptionDefConstant("interleave", (int)chroma_modeEnum.interleave, "i"), new OptionDefConstant("deinterleave", (int)chroma_modeEnum.deinterleave, "d")),
		    new OptionDefInt("c", "Select chroma mode", 0, true, 0, 2, ConstFlags1, (int)cEnum.none, new OptionDefConstant("none", (int)cEnum.none), new OptionDefConstant("interleave", (int)cEnum.interleave, "i"), new OptionDefConstant("deinterleave", (int)cEnum.deinterleave, "d")),
		    new OptionDefInt("alpha_mode", "Select alpha mode", 0, true, 0, 2, ConstFlags1, (int)alpha_modeEnum.none, new OptionDefConstant("none", (int)alpha_modeEnum.none), new OptionDefConstant("interleave", (int)alpha_modeEnum.interleave, "i"), new OptionDefConstant("deinterleave", (int)alpha_modeEnum.deinterleave, "d")),
		    new OptionDefInt("a", "Select alpha mode", 0, true, 0, 2, ConstFlags1, (int)aEnum.none, new OptionDefConstant("none", (int)aEnum.none), new OptionDefConstant("interleave", (int)aEnum.interleave, "i"), new OptionDefConstant("deinterleave", (int)aEnum.deinterleave, "d")),
		    new OptionDefBool("luma_swap", "Swap luma fields", false, false, ConstFlags1),
		    new OptionDefBool("ls", "Swap luma fields", false, false, ConstFlags1),
		    new OptionDefBool("chroma_swap", "Swap chroma fields", false, false, ConstFlags1),
		    new OptionDefBool("cs", "Swap chroma fields", false, false, ConstFlags1),
		    new OptionDefBool("alpha_swap", "Swap alpha fields", false, false, ConstFlags1),
		    new OptionDefBool("as", "Swap alpha fields", false, false, ConstFlags1)
        };

		/// <summary>
		/// Takes no arguments; all configuration goes through the properties after construction,
		/// which write into Options, a member this class does not declare.
		/// </summary>
		public InterleaveFilter() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, 
			ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
			{
			}

		/// <summary>Select luma mode</summary>
		[Description("Select luma mode"),
		DefaultValue(0)]
		public luma_modeEnum? luma_mode 
		{ 
			// The int? read from the store is cast to the enum without a range check, so null
			// stays null and a stored 5 would come back as an undefined luma_modeEnum value 5.
			get { return (luma_modeEnum?)Options.Int[nameof(luma_mode)]; }
			// Assigning null stores null, and nothing in this setter enforces the 0 to 2 range of
			// the definition.
			set { Options.Int[nameof(luma_mode)] = (int?)value;}
		}

		/// <summary>Select luma mode</summary>
		[Description("Select luma mode"),
		DefaultValue(0)]
		public lEnum? l 
		{ 
			// Reads and writes the key "l", not "luma_mode"; this class does nothing to copy one
			// value into the other.
			get { return (lEnum?)Options.Int[nameof(l)]; }
			set { Options.Int[nameof(l)] = (int?)value;}
		}

		/// <summary>Select chroma mode</summary>
		[Description("Select chroma mode"),
		DefaultValue(0)]
		public chroma_modeEnum? chroma_mode 
		{ 
			get { return (chroma_modeEnum?)Options.Int[nameof(chroma_mode)]; }
			set { Options.Int[nameof(chroma_mode)] = (int?)value;}
		}

		/// <summary>Select chroma mode</summary>
		[Description("Select chroma mode"),
		DefaultValue(0)]
		public cEnum? c 
		{ 
			get { return (cEnum?)Options.Int[nameof(c)]; }
			set { Options.Int[nameof(c)] = (int?)value;}
		}

		/// <summary>Select alpha mode</summary>
		[Description("Select alpha mode"),
		DefaultValue(0)]
		public alpha_modeEnum? alpha_mode 
		{ 
			get { return (alpha_modeEnum?)Options.Int[nameof(alpha_mode)]; }
			set { Options.Int[nameof(alpha_mode)] = (int?)value;}
		}

		/// <summary>Select alpha mode</summary>
		[Description("Select alpha mode"),
		DefaultValue(0)]
		public aEnum? a 
		{ 
			get { return (aEnum?)Options.Int[nameof(a)]; }
			set { Options.Int[nameof(a)] = (int?)value;}
		}

		/// <summary>Swap luma fields</summary>
		[Description("Swap luma fields"),
		DefaultValue(false)]
		public bool? luma_swap 
		{ 
			// The nullable bool passes straight to and from Options.Bool with no cast.
			get { return Options.Bool[nameof(luma_swap)]; }
			set { Options.Bool[nameof(luma_swap)] = value;}
		}

		/// <summary>Swap luma fields</summary>
		[Description("Swap luma fields"),
		DefaultValue(false)]
		public bool? ls 
		{ 
			get { return Options.Bool[nameof(ls)]; }
			set { Options.Bool[nameof(ls)] = value;}
		}

		/// <summary>Swap chroma fields</summary>
		[Description("Swap chroma fields"),
		DefaultValue(false)]
		public bool? chroma_swap 
		{ 
			get { return Options.Bool[nameof(chroma_swap)]; }
			set { Options.Bool[nameof(chroma_swap)] = value;}
		}

		/// <summary>Swap chroma fields</summary>
		[Description("Swap chroma fields"),
		DefaultValue(false)]
		public bool? cs 
		{ 
			get { return Options.Bool[nameof(cs)]; }
			set { Options.Bool[nameof(cs)] = value;}
		}

		/// <summary>Swap alpha fields</summary>
		[Description("Swap alpha fields"),
		DefaultValue(false)]
		public bool? alpha_swap 
		{ 
			get { return Options.Bool[nameof(alpha_swap)]; }
			set { Options.Bool[nameof(alpha_swap)] = value;}
		}

		/// <summary>Swap alpha fields</summary>
		[Description("Swap alpha fields"),
		DefaultValue(false)]
		public bool? @as 
		{ 
			// The @ escapes the C# keyword; nameof(@as) yields "as", which matches the definition
			// name.
			get { return Options.Bool[nameof(@as)]; }
			set { Options.Bool[nameof(@as)] = value;}
		}

	}
}
