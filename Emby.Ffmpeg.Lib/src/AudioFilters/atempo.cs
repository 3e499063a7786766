/*
 * Describes the atempo audio filter, whose single option is a tempo scale factor. The constructor
 * passes the key, the pins, the flags and OptionDefinitions to AudioFilterBase, and the tempo
 * property reads and writes Options.Double under the same key.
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
	public sealed class atempo :
		AudioFilterBase
	{
		const AvOptionFlags ConstFlags1 =
			AvOptionFlags.AudioParam |
			AvOptionFlags.Filtering;

		const string ConstKey = "atempo";
		const string ConstDescription = "Adjust audio tempo";

		/// <summary>
		/// Unlike the band filters, both pins accept AllSampleFormats instead of a fixed pair of
		/// planar formats.
		/// </summary>
		static readonly InputPin[] ConstInputs = {
			new AudioInputPin("default", 0, AllSampleFormats)
		};
		static readonly OutputPin[] ConstOutputs = {
			new AudioOutputPin("default", 0, AllSampleFormats)
		};

		/// <summary>
		/// No slice threading, timeline or command support is advertised.
		/// </summary>
		const bool ConstSliceThreading = false;
		const bool ConstTimeline = false;
		const bool ConstCommands = false;

		public atempo()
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
		/// The range is 0.5 to 100 with a default of 1. A factor of 1 leaves the tempo unchanged,
		/// and 0.5 (half speed) is the slowest factor this definition accepts.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {
			new OptionDefDouble(
				key: "tempo",
				description: "set tempo scale factor",
				defaultValue: 1,
				flags: ConstFlags1,
				min: 0.5,
				max: 100
			)
		};

		[Description("Set tempo scale factor")]
		[DefaultValue(1)]
		public double? tempo {
			get { return Options.Double["tempo"]; }
			set { Options.Double["tempo"] = value; }
		}
	}
}
