using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
// ReSharper disable once CheckNamespace
namespace Emby.Ffmpeg.Lib.VideoFilters
{
	/// <summary>
	/// Compute and draw a histogram.
	/// </summary>
	[Serializable]
	public sealed class histogram : VideoFilterBase
	{
		/// <summary>
		/// Every option and every named choice carries both flags, marking it as a video parameter
		/// used during filtering.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
		/// <summary>
		/// This key has to match the FFmpeg filter name, because it is passed to the base class as
		/// the filter's identity.
		/// </summary>
		private const string ConstKey = "histogram";
		private const string ConstDescription = "Compute and draw a histogram";
		private static readonly InputPin[] ConstInputs = {
			new VideoInputPin("default", 0, new ColorFormats[0]),
		};
		private static readonly OutputPin[] ConstOutputs = {
			new VideoOutputPin("default", 0, new ColorFormats[0]),
		};
		/// <summary>
		/// These flags tell the base class that the filter declares no slice threading, no timeline
		/// support and no runtime commands.
		/// </summary>
		private const bool ConstSliceThreading = false,
			ConstTimeline = false,
			ConstCommands = false;

		/// <summary>
		/// OptionDefinitions is a static property with an initializer, so it is already built
		/// before any instance reaches this base call.
		/// </summary>
		public histogram()
			: base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
		{
		}

		/// <summary>
		/// Each long option name is followed by its one-letter alias with the same default, range
		/// and choices. Any change to one definition has to be made to its twin, and to the
		/// DefaultValue attributes on both properties.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
		{
			new OptionDefInt(nameof(level_height), "set level height", 200, ConstFlags1, 50, 2048),
			new OptionDefInt(nameof(scale_height), "set scale height", 12, ConstFlags1, 0, 40),
			new OptionDefEnum(nameof(display_mode), "set display mode", 2, ConstFlags1, 0, 2, null, new EnumValueCollection
			{
				{0, "overlay", null, ConstFlags1},
				{1, "parade", null, ConstFlags1},
				{2, "stack", null, ConstFlags1},
			}),
			new OptionDefEnum("d", "set display mode", 2, ConstFlags1, 0, 2, null, new EnumValueCollection
			{
				{0, "overlay", null, ConstFlags1},
				{1, "parade", null, ConstFlags1},
				{2, "stack", null, ConstFlags1},
			}),
			new OptionDefEnum(nameof(levels_mode), "set levels mode", 0, ConstFlags1, 0, 1, null, new EnumValueCollection
			{
				{0, "linear", null, ConstFlags1},
				{1, "logarithmic", null, ConstFlags1},
			}),
			new OptionDefEnum("m", "set levels mode", 0, ConstFlags1, 0, 1, null, new EnumValueCollection
			{
				{0, "linear", null, ConstFlags1},
				{1, "logarithmic", null, ConstFlags1},
			}),
			new OptionDefInt(nameof(components), "set color components to display", 7, ConstFlags1, 1, 15),
			new OptionDefInt("c", "set color components to display", 7, ConstFlags1, 1, 15),
			new OptionDefFloat(nameof(fgopacity), "set foreground opacity", 0.7d, ConstFlags1, 0, 1),
			new OptionDefFloat("f", "set foreground opacity", 0.7d, ConstFlags1, 0, 1),
			new OptionDefFloat(nameof(bgopacity), "set background opacity", 0.5d, ConstFlags1, 0, 1),
			new OptionDefFloat("b", "set background opacity", 0.5d, ConstFlags1, 0, 1),
			new OptionDefEnum(nameof(colors_mode), "set colors mode", 0, ConstFlags1, 0, 9, null, new EnumValueCollection
			{
				{0, "whiteonblack", null, ConstFlags1},
				{1, "blackonwhite", null, ConstFlags1},
				{2, "whiteongray", null, ConstFlags1},
				{3, "blackongray", null, ConstFlags1},
				{4, "coloronblack", null, ConstFlags1},
				{5, "coloronwhite", null, ConstFlags1},
				{6, "colorongray", null, ConstFlags1},
				{7, "blackoncolor", null, ConstFlags1},
				{8, "whiteoncolor", null, ConstFlags1},
				{9, "grayoncolor", null, ConstFlags1},
			}),
			new OptionDefEnum("l", "set colors mode", 0, ConstFlags1, 0, 9, null, new EnumValueCollection
			{
				{0, "whiteonblack", null, ConstFlags1},
				{1, "blackonwhite", null, ConstFlags1},
				{2, "whiteongray", null, ConstFlags1},
				{3, "blackongray", null, ConstFlags1},
				{4, "coloronblack", null, ConstFlags1},
				{5, "coloronwhite", null, ConstFlags1},
				{6, "colorongray", null, ConstFlags1},
				{7, "blackoncolor", null, ConstFlags1},
				{8, "whiteoncolor", null, ConstFlags1},
				{9, "grayoncolor", null, ConstFlags1},
			}),
		};

		/// <summary>
		/// Set display mode.
		/// </summary>
		[Description("Set display mode")]
		[DefaultValue(display_modeEnum.stack)]
		public display_modeEnum? display_mode
		{
			// The cast does no range check, so any stored integer comes back as a
			// display_modeEnum. The enum's numeric values must stay equal to the integers in the
			// option definition (overlay 0, parade 1, stack 2).
			get { return (display_modeEnum?)Options.Int[nameof(display_mode)]; }
			// The option key comes from nameof, so renaming this property changes the option name
			// handed to FFmpeg. The same applies to every property that uses nameof.
			set { Options.Int[nameof(display_mode)] = (int?)value; }
		}

		/// <summary>
		/// Set display mode.
		/// </summary>
		[Description("Set display mode")]
		[DefaultValue(dEnum.stack)]
		public dEnum? ShortDisplayMode
		{
			// "d" is its own entry in Options, not a view of display_mode. Writing one property
			// leaves the other unchanged, so both can be set to different values.
			get { return (dEnum?)Options.Int["d"]; }
			set { Options.Int["d"] = (int?)value; }
		}

		/// <summary>
		/// Set bgopacity.
		/// </summary>
		[Description("Set background opacity")]
		[DefaultValue(0.5d)]
		public float? bgopacity
		{
			// The definition stores a double default of 0.5 and limits the value to 0..1, while
			// the property exposes float?.
			get { return Options.Float[nameof(bgopacity)]; }
			set { Options.Float[nameof(bgopacity)] = value; }
		}

		/// <summary>
		/// Set bgopacity.
		/// </summary>
		[Description("Set background opacity")]
		[DefaultValue(0.5d)]
		public float? ShortBackgroundOpacity
		{
			get { return Options.Float["b"]; }
			set { Options.Float["b"] = value; }
		}

		/// <summary>
		/// Set level height.
		/// </summary>
		[Description("Set level height")]
		[DefaultValue(200)]
		public int? level_height
		{
			// The definition bounds this to 50..2048 with a default of 200. scale_height is
			// bounded to 0..40 with a default of 12.
			get { return Options.Int[nameof(level_height)]; }
			set { Options.Int[nameof(level_height)] = value; }
		}

		/// <summary>
		/// Set scale height.
		/// </summary>
		[Description("Set scale height")]
		[DefaultValue(12)]
		public int? scale_height
		{
			get { return Options.Int[nameof(scale_height)]; }
			set { Options.Int[nameof(scale_height)] = value; }
		}

		/// <summary>
		/// Set levels mode.
		/// </summary>
		[Description("Set levels mode")]
		[DefaultValue(levels_modeEnum.linear)]
		public levels_modeEnum? levels_mode
		{
			// The cast is unchecked here too. Enum values must stay aligned with the definition
			// table, where linear is 0 and logarithmic is 1.
			get { return (levels_modeEnum?)Options.Int[nameof(levels_mode)]; }
			set { Options.Int[nameof(levels_mode)] = (int?)value; }
		}

		/// <summary>
		/// Set levels mode.
		/// </summary>
		[Description("Set levels mode")]
		[DefaultValue(mEnum.linear)]
		public mEnum? ShortLevelsMode
		{
			get { return (mEnum?)Options.Int["m"]; }
			set { Options.Int["m"] = (int?)value; }
		}

		/// <summary>
		/// Set color components to display.
		/// </summary>
		[Description("Set color components to display")]
		[DefaultValue(7)]
		public int? components
		{
			// The FFmpeg filter reads components as a bitmask over colour planes. For example, the
			// default 7 is 1|2|4, the first three components. The range 1..15 allows any non-empty
			// mix of four.
			get { return Options.Int[nameof(components)]; }
			set { Options.Int[nameof(components)] = value; }
		}

		/// <summary>
		/// Set color components to display.
		/// </summary>
		[Description("Set color components to display")]
		[DefaultValue(7)]
		public int? ShortComponents
		{
			get { return Options.Int["c"]; }
			set { Options.Int["c"] = value; }
		}

		/// <summary>
		/// Set fgopacity.
		/// </summary>
		[Description("Set foreground opacity")]
		[DefaultValue(0.7d)]
		public float? fgopacity
		{
			get { return Options.Float[nameof(fgopacity)]; }
			set { Options.Float[nameof(fgopacity)] = value; }
		}

		/// <summary>
		/// Set fgopacity.
		/// </summary>
		[Description("Set foreground opacity")]
		[DefaultValue(0.7d)]
		public float? ShortForegroundOpacity
		{
			get { return Options.Float["f"]; }
			set { Options.Float["f"] = value; }
		}

		/// <summary>
		/// Set colors mode.
		/// </summary>
		[Description("Set colors mode")]
		[DefaultValue(colors_modeEnum.whiteonblack)]
		public colors_modeEnum? colors_mode
		{
			// The cast is unchecked, and the ten colour schemes run 0..9 in the same order as the
			// definition table. Adding a scheme means extending the enums, both tables and the
			// 0..9 maximum together.
			get { return (colors_modeEnum?)Options.Int[nameof(colors_mode)]; }
			set { Options.Int[nameof(colors_mode)] = (int?)value; }
		}

		/// <summary>
		/// Set colors mode.
		/// </summary>
		[Description("Set colors mode")]
		[DefaultValue(lEnum.whiteonblack)]
		public lEnum? ShortColorsMode
		{
			get { return (lEnum?)Options.Int["l"]; }
			set { Options.Int["l"] = (int?)value; }
		}

		/// <summary>
		/// Set display mode.
		/// </summary>
		public enum display_modeEnum
		{
			/// <summary>
			/// The overlay value.
			/// </summary>
			[Description("The overlay value")]
			overlay = 0,

			/// <summary>
			/// The parade value.
			/// </summary>
			[Description("The parade value")]
			parade = 1,

			/// <summary>
			/// The stack value.
			/// </summary>
			[Description("The stack value")]
			stack = 2,
		}

		/// <summary>
		/// Set display mode.
		/// </summary>
		public enum dEnum
		{
			/// <summary>
			/// The overlay value.
			/// </summary>
			[Description("The overlay value")]
			overlay = 0,

			/// <summary>
			/// The parade value.
			/// </summary>
			[Description("The parade value")]
			parade = 1,

			/// <summary>
			/// The stack value.
			/// </summary>
			[Description("The stack value")]
			stack = 2,
		}

		/// <summary>
		/// Set levels mode.
		/// </summary>
		public enum levels_modeEnum
		{
			/// <summary>
			/// The linear value.
			/// </summary>
			[Description("The linear value")]
			linear = 0,

			/// <summary>
			/// The logarithmic value.
			/// </summary>
			[Description("The logarithmic value")]
			logarithmic = 1,
		}

		/// <summary>
		/// Set levels mode.
		/// </summary>
		public enum mEnum
		{
			/// <summary>
			/// The linear value.
			/// </summary>
			[Description("The linear value")]
			linear = 0,

			/// <summary>
			/// The logarithmic value.
			/// </summary>
			[Description("The logarithmic value")]
			logarithmic = 1,
		}

		/// <summary>
		/// Set colors mode.
		/// </summary>
		public enum colors_modeEnum
		{
			/// <summary>
			/// The whiteonblack value.
			/// </summary>
			[Description("The whiteonblack value")]
			whiteonblack = 0,

			/// <summary>
			/// The blackonwhite value.
			/// </summary>
			[Description("The blackonwhite value")]
			blackonwhite = 1,

			/// <summary>
			/// The whiteongray value.
			/// </summary>
			[Description("The whiteongray value")]
			whiteongray = 2,

			/// <summary>
			/// The blackongray value.
			/// </summary>
			[Description("The blackongray value")]
			blackongray = 3,

			/// <summary>
			/// The coloronblack value.
			/// </summary>
			[Description("The coloronblack value")]
			coloronblack = 4,

			/// <summary>
			/// The coloronwhite value.
			/// </summary>
			[Description("The coloronwhite value")]
			coloronwhite = 5,

			/// <summary>
			/// The colorongray value.
			/// </summary>
			[Description("The colorongray value")]
			colorongray = 6,

			/// <summary>
			/// The blackoncolor value.
			/// </summary>
			[Description("The blackoncolor value")]
			blackoncolor = 7,

			/// <summary>
			/// The whiteoncolor value.
			/// </summary>
			[Description("The whiteoncolor value")]
			whiteoncolor = 8,

			/// <summary>
			/// The grayoncolor value.
			/// </summary>
			[Description("The grayoncolor value")]
			grayoncolor = 9,
		}

		/// <summary>
		/// Set colors mode.
		/// </summary>
		public enum lEnum
		{
			/// <summary>
			/// The whiteonblack value.
			/// </summary>
			[Description("The whiteonblack value")]
			whiteonblack = 0,

			/// <summary>
			/// The blackonwhite value.
			/// </summary>
			[Description("The blackonwhite value")]
			blackonwhite = 1,

			/// <summary>
			/// The whiteongray value.
			/// </summary>
			[Description("The whiteongray value")]
			whiteongray = 2,

			/// <summary>
			/// The blackongray value.
			/// </summary>
			[Description("The blackongray value")]
			blackongray = 3,

			/// <summary>
			/// The coloronblack value.
			/// </summary>
			[Description("The coloronblack value")]
			coloronblack = 4,

			/// <summary>
			/// The coloronwhite value.
			/// </summary>
			[Description("The coloronwhite value")]
			coloronwhite = 5,

			/// <summary>
			/// The colorongray value.
			/// </summary>
			[Description("The colorongray value")]
			colorongray = 6,

			/// <summary>
			/// The blackoncolor value.
			/// </summary>
			[Description("The blackoncolor value")]
			blackoncolor = 7,

			/// <summary>
			/// The whiteoncolor value.
			/// </summary>
			[Description("The whiteoncolor value")]
			whiteoncolor = 8,

			/// <summary>
			/// The grayoncolor value.
			/// </summary>
			[Description("The grayoncolor value")]
			grayoncolor = 9,
		}
	}
}
