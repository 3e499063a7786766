/*
 * Describes the asuperstop audio filter to AudioFilterBase. The constructor hands the base a fixed
 * key, a description, one planar float/double input pin and one output pin, capability flags and
 * the static OptionDefinitions table. Each nullable property reads or writes Options.Double or
 * Options.Int under the same key as its definition. The table supplies ranges and defaults, and
 * the properties give typed access to the values. The instance holds no fields of its own beyond
 * what the base keeps.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Enums;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
	[Serializable]
	public sealed class asuperstop :
		AudioFilterBase
	{
		/// <summary>
		/// Applied to every option definition below, marking each one as an audio parameter used
		/// during filtering.
		/// </summary>
		const AvOptionFlags ConstFlags1 =
			AvOptionFlags.AudioParam |
			AvOptionFlags.Filtering;

		const string ConstKey = "asuperstop";
		const string ConstDescription = "Apply high order Butterworth band-stop filter";

		/// <summary>
		/// One pin named default at index 0, limited to the planar float and double sample formats;
		/// the output pin declares the same list.
		/// </summary>
		static readonly InputPin[] ConstInputs = {
			new AudioInputPin("default", 0, new[] {SampleFormats.FLTP, SampleFormats.DBLP})
		};
		static readonly OutputPin[] ConstOutputs = {
			new AudioOutputPin("default", 0, new[] {SampleFormats.FLTP, SampleFormats.DBLP})
		};

		/// <summary>
		/// Slice threading and timeline support are advertised, but runtime commands are not.
		/// </summary>
		const bool ConstSliceThreading = true;
		const bool ConstTimeline = true;
		const bool ConstCommands = false;

		public asuperstop()
			: base(
				key: ConstKey,
				description: ConstDescription,
				inputs: ConstInputs,
				outputs: ConstOutputs,
				sliceThreading: ConstSliceThreading,
				timeline: ConstTimeline,
				commands: ConstCommands,
				optionDefinitions: OptionDefinitions
			)
		{ }

		/// <summary>
		/// Declared ranges: centerf 2 to 999999 (default 1000), order 4 to 20 (default 4, its
		/// minimum), qfactor 0.01 to 100 and level 0 to 2 (both default 1).
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {
			new OptionDefDouble(
				key: "centerf",
				description: "set center frequency",
				defaultValue: 1000,
				flags: ConstFlags1,
				min: 2,
				max: 999999
			),
			new OptionDefInt(
				key: "order",
				description: "set filter order",
				defaultValue: 4,
				flags: ConstFlags1,
				min: 4,
				max: 20
			),
			new OptionDefDouble(
				key: "qfactor",
				description: "set Q-factor",
				defaultValue: 1,
				flags: ConstFlags1,
				min: 0.01,
				max: 100
			),
			new OptionDefDouble(
				key: "level",
				description: "set input level",
				defaultValue: 1,
				flags: ConstFlags1,
				min: 0,
				max: 2
			)
		};

		[Description("Set center frequency")]
		[DefaultValue(1000)]
		public double? centerf {
			get { return Options.Double["centerf"]; }
			set { Options.Double["centerf"] = value; }
		}

		/// <summary>
		/// This is the only integer option, so it goes through Options.Int instead of
		/// Options.Double.
		/// </summary>
		[Description("Set filter order")]
		[DefaultValue(4)]
		public int? order {
			get { return Options.Int["order"]; }
			set { Options.Int["order"] = value; }
		}

		[Description("Set Q-factor")]
		[DefaultValue(1)]
		public double? qfactor {
			get { return Options.Double["qfactor"]; }
			set { Options.Double["qfactor"] = value; }
		}

		[Description("Set input level")]
		[DefaultValue(1)]
		public double? level {
			get { return Options.Double["level"]; }
			set { Options.Double["level"] = value; }
		}
	}
}
