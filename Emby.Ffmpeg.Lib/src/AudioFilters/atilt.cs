/*
 * Describes the atilt spectral-tilt audio filter to AudioFilterBase with five options: freq,
 * slope, width, order and level. The constructor passes the fixed key, the planar float/double
 * pins, the capability flags and the static OptionDefinitions table. Each nullable property maps
 * to Options.Double or Options.Int under its definition's key. The DefaultValue attributes repeat
 * the defaults from the table and should be kept equal to them.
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
	public sealed class atilt :
		AudioFilterBase
	{
		/// <summary>
		/// Shared by all five option definitions.
		/// </summary>
		const AvOptionFlags ConstFlags1 =
			AvOptionFlags.AudioParam |
			AvOptionFlags.Filtering;

		const string ConstKey = "atilt";
		const string ConstDescription = "Apply spectral tilt to audio";

		/// <summary>
		/// A single default pin at index 0 that takes planar float or double samples only; the
		/// output pin matches it.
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

		public atilt()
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
		/// Declared ranges: freq 20 to 192000 (default 10000), slope -1 to 1 (default 0, the middle
		/// of its range), width 100 to 10000 (default 1000), order 2 to 30 (default 5) and level 0
		/// to 4 (default 1).
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {
			new OptionDefDouble(
				key: "freq",
				description: "set central frequency",
				defaultValue: 10000,
				flags: ConstFlags1,
				min: 20,
				max: 192000
			),
			new OptionDefDouble(
				key: "slope",
				description: "set filter slope",
				defaultValue: 0,
				flags: ConstFlags1,
				min: -1,
				max: 1
			),
			new OptionDefDouble(
				key: "width",
				description: "set filter width",
				defaultValue: 1000,
				flags: ConstFlags1,
				min: 100,
				max: 10000
			),
			new OptionDefInt(
				key: "order",
				description: "set filter order",
				defaultValue: 5,
				flags: ConstFlags1,
				min: 2,
				max: 30
			),
			new OptionDefDouble(
				key: "level",
				description: "set input level",
				defaultValue: 1,
				flags: ConstFlags1,
				min: 0,
				max: 4
			)
		};

		[Description("Set central frequency")]
		[DefaultValue(10000)]
		public double? freq {
			get { return Options.Double["freq"]; }
			set { Options.Double["freq"] = value; }
		}

		[Description("Set filter slope")]
		[DefaultValue(0)]
		public double? slope {
			get { return Options.Double["slope"]; }
			set { Options.Double["slope"] = value; }
		}

		[Description("Set filter width")]
		[DefaultValue(1000)]
		public double? width {
			get { return Options.Double["width"]; }
			set { Options.Double["width"] = value; }
		}

		/// <summary>
		/// This is the only integer option here, so it is read and written through Options.Int.
		/// </summary>
		[Description("Set filter order")]
		[DefaultValue(5)]
		public int? order {
			get { return Options.Int["order"]; }
			set { Options.Int["order"] = value; }
		}

		[Description("Set input level")]
		[DefaultValue(1)]
		public double? level {
			get { return Options.Double["level"]; }
			set { Options.Double["level"] = value; }
		}
	}
}
