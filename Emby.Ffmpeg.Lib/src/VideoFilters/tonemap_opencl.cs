/*
 * Describes an OpenCL tonemapping video filter to the wrapper's base class. It does this with
 * fixed metadata, a static option table and typed properties. The constructor hands the key,
 * description, pins, three capability flags and the option table to VideoFilterBase. Each property
 * reads and writes the base class's Options store under the same key used in the table. Integer
 * options are cast to and from nested enums, so the enum numbers must match the table's values
 * exactly. Long and short names such as "transfer" and "t" are separate keys, so each pair is
 * stored independently here.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
	[Serializable]
	public sealed class tonemap_opencl: VideoFilterBase
	{
		/// <summary>
		/// Every option and every enum value below carries these flags, marking them as video
		/// filtering parameters.
		/// </summary>
		const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
		const string ConstKey = "tonemap_opencl";
		const string ConstDescription = "Perform HDR to SDR conversion with tonemapping";
		/// <summary>
		/// Only the opencl color format is listed here and on the output pin, so frames enter and
		/// leave this filter in that format.
		/// </summary>
		static readonly InputPin[] ConstInputs =
		{
			new VideoInputPin("default", 0,
				new[] { ColorFormats.opencl })
		};

		static readonly OutputPin[] ConstOutputs =
		{
			new VideoOutputPin("default", 0,
				new[] { ColorFormats.opencl })
		};

		/// <summary>
		/// All three capabilities are passed to the base constructor as false.
		/// </summary>
		const bool ConstSliceThreading = false;
		const bool ConstTimeline = false;
		const bool ConstCommands = false;

		/// <summary>
		/// OptionDefinitions is a static auto-property, so its initializer has run before any
		/// instance is built and the base constructor gets a filled collection.
		/// </summary>
		public tonemap_opencl(): base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands,
			OptionDefinitions)
		{
		}

		/// <summary>
		/// In each definition the third argument matches the property's DefaultValue attribute; for
		/// example, tonemap defaults to 0 within 0..6 and matrix to -1. The "range"/"r" lists give
		/// two names per number (tv and limited are 1, pc and full are 2), so either spelling
		/// yields the same stored value.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
		{
			new OptionDefEnum("tonemap", "tonemap algorithm selection", 0, ConstFlags1, 0, 6, null, new EnumValueCollection
			{
				{ 0, "none", null, ConstFlags1 },
				{ 1, "linear", null, ConstFlags1 },
				{ 2, "gamma", null, ConstFlags1 },
				{ 3, "clip", null, ConstFlags1 },
				{ 4, "reinhard", null, ConstFlags1 },
				{ 5, "hable", null, ConstFlags1 },
				{ 6, "mobius", null, ConstFlags1 },
			}),
			new OptionDefEnum("transfer", "set transfer characteristic", 1, ConstFlags1, -1, int.MaxValue, null, new EnumValueCollection
			{
				{ 1, "bt709", null, ConstFlags1 },
				{ 14, "bt2020", null, ConstFlags1 },
			}),
			new OptionDefEnum("t", "set transfer characteristic", 1, ConstFlags1, -1, int.MaxValue, null, new EnumValueCollection
			{
				{ 1, "bt709", null, ConstFlags1 },
				{ 14, "bt2020", null, ConstFlags1 },
			}),
			new OptionDefEnum("matrix", "set colorspace matrix", -1, ConstFlags1, -1, int.MaxValue, null, new EnumValueCollection
			{
				{ 1, "bt709", null, ConstFlags1 },
				{ 9, "bt2020", null, ConstFlags1 },
			}),
			new OptionDefEnum("m", "set colorspace matrix", -1, ConstFlags1, -1, int.MaxValue, null, new EnumValueCollection
			{
				{ 1, "bt709", null, ConstFlags1 },
				{ 9, "bt2020", null, ConstFlags1 },
			}),
			new OptionDefEnum("primaries", "set color primaries", -1, ConstFlags1, -1, int.MaxValue, null, new EnumValueCollection
			{
				{ 1, "bt709", null, ConstFlags1 },
				{ 9, "bt2020", null, ConstFlags1 },
			}),
			new OptionDefEnum("p", "set color primaries", -1, ConstFlags1, -1, int.MaxValue, null, new EnumValueCollection
			{
				{ 1, "bt709", null, ConstFlags1 },
				{ 9, "bt2020", null, ConstFlags1 },
			}),
			new OptionDefEnum("range", "set color range", -1, ConstFlags1, -1, int.MaxValue, null, new EnumValueCollection
			{
				{ 1, "tv", null, ConstFlags1 },
				{ 2, "pc", null, ConstFlags1 },
				{ 1, "limited", null, ConstFlags1 },
				{ 2, "full", null, ConstFlags1 },
			}),
			new OptionDefEnum("r", "set color range", -1, ConstFlags1, -1, int.MaxValue, null, new EnumValueCollection
			{
				{ 1, "tv", null, ConstFlags1 },
				{ 2, "pc", null, ConstFlags1 },
				{ 1, "limited", null, ConstFlags1 },
				{ 2, "full", null, ConstFlags1 },
			}),
			new OptionDefPixFmt("format", "output pixel format", null, ConstFlags1),
			new OptionDefDouble("peak", "signal peak override", 0, ConstFlags1, 0, double.MaxValue),
			new OptionDefDouble("param", "tonemap parameter", null, ConstFlags1, null, double.MaxValue),
			new OptionDefDouble("desat", "desaturation parameter", 0.5, ConstFlags1, 0, double.MaxValue),
		};

		[Description("Tonemap algorithm selection")]
		[DefaultValue(0)]
		public tonemapEnum? tonemap
		{
			// A null stored value stays null through the nullable cast; a non-null int is cast
			// without checking that it names a member.
			get => (tonemapEnum?) Options.Int["tonemap"];
			set => Options.Int["tonemap"] = (int?) value;
		}

		public enum tonemapEnum
		{
			[Description("The none value")] none = 0,
			[Description("The linear value")] linear = 1,
			[Description("The gamma value")] gamma = 2,
			[Description("The clip value")] clip = 3,
			[Description("The reinhard value")] reinhard = 4,
			[Description("The hable value")] hable = 5,
			[Description("The mobius value")] mobius = 6
		}

		[Description("Set transfer characteristic")]
		[DefaultValue(1)]
		public transferEnum? transfer
		{
			// These numbers are specific to this option: bt2020 is 14 here but 9 for matrix and
			// primaries, so the enums must not be cast into each other.
			get => (transferEnum?) Options.Int["transfer"];
			set => Options.Int["transfer"] = (int?) value;
		}

		public enum transferEnum
		{
			[Description("The bt709 value")] bt709 = 1,
			[Description("The bt2020 value")] bt2020 = 14
		}

		[Description("Set transfer characteristic")]
		[DefaultValue(1)]
		public tEnum? TransferShort
		{
			// Uses key "t", not "transfer"; setting TransferShort leaves the transfer property
			// unchanged in this class.
			get => (tEnum?) Options.Int["t"];
			set => Options.Int["t"] = (int?) value;
		}

		public enum tEnum
		{
			[Description("The bt709 value")] bt709 = 1,
			[Description("The bt2020 value")] bt2020 = 14
		}

		[Description("Set colorspace matrix")]
		[DefaultValue(-1)]
		public matrixEnum? matrix
		{
			// If the store holds the -1 default, the cast gives a matrixEnum with no named member
			// rather than null.
			get => (matrixEnum?) Options.Int["matrix"];
			set => Options.Int["matrix"] = (int?) value;
		}

		public enum matrixEnum
		{
			[Description("The bt709 value")] bt709 = 1,
			[Description("The bt2020 value")] bt2020 = 9
		}

		[Description("Set colorspace matrix")]
		[DefaultValue(-1)]
		public mEnum? MatrixShort
		{
			get => (mEnum?) Options.Int["m"];
			set => Options.Int["m"] = (int?) value;
		}

		public enum mEnum
		{
			[Description("The bt709 value")] bt709 = 1,
			[Description("The bt2020 value")] bt2020 = 9
		}

		[Description("Set color primaries")]
		[DefaultValue(-1)]
		public primariesEnum? primaries
		{
			get => (primariesEnum?) Options.Int["primaries"];
			set => Options.Int["primaries"] = (int?) value;
		}

		public enum primariesEnum
		{
			[Description("The bt709 value")] bt709 = 1,
			[Description("The bt2020 value")] bt2020 = 9
		}

		[Description("Set color primaries")]
		[DefaultValue(-1)]
		public pEnum? PrimariesShort
		{
			get => (pEnum?) Options.Int["p"];
			set => Options.Int["p"] = (int?) value;
		}

		public enum pEnum
		{
			[Description("The bt709 value")] bt709 = 1,
			[Description("The bt2020 value")] bt2020 = 9
		}

		[Description("Set color range")]
		[DefaultValue(-1)]
		public rangeEnum? range
		{
			// Because tv and limited share 1, a read value of 1 compares equal to both; name
			// lookups on it cannot tell them apart.
			get => (rangeEnum?) Options.Int["range"];
			set => Options.Int["range"] = (int?) value;
		}

		public enum rangeEnum
		{
			[Description("The tv value")] tv = 1,
			[Description("The pc value")] pc = 2,
			[Description("The limited value")] limited = 1,
			[Description("The full value")] full = 2
		}

		[Description("Set color range")]
		[DefaultValue(-1)]
		public rEnum? RangeShort
		{
			get => (rEnum?) Options.Int["r"];
			set => Options.Int["r"] = (int?) value;
		}

		public enum rEnum
		{
			[Description("The tv value")] tv = 1,
			[Description("The pc value")] pc = 2,
			[Description("The limited value")] limited = 1,
			[Description("The full value")] full = 2
		}

		/// <summary>
		/// Has no DefaultValue attribute, matching the null default in the "format" definition.
		/// </summary>
		[Description("Output pixel format")] public ColorFormats? format
		{
			get => Options.PixFmt["format"];
			set => Options.PixFmt["format"] = value;
		}

		[Description("Signal peak override")]
		[DefaultValue(0)]
		public double? peak
		{
			// The definition allows 0 up to double.MaxValue, with 0 as its default.
			get => Options.Double["peak"];
			set => Options.Double["peak"] = value;
		}

		/// <summary>
		/// Both the default and the lower bound in the "param" definition are null, unlike the
		/// other double options.
		/// </summary>
		[Description("Tonemap parameter")] public double? param
		{
			get => Options.Double["param"];
			set => Options.Double["param"] = value;
		}

		[Description("Desaturation parameter")]
		[DefaultValue(0.5)]
		public double? desat
		{
			// Defined with a default of 0.5 and a lower bound of 0.
			get => Options.Double["desat"];
			set => Options.Double["desat"] = value;
		}
	}
}
