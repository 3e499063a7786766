/*
 * Describes the atrim filter, which keeps one continuous section of the input, to AudioFilterBase.
 * The section's bounds can be given three ways: as durations (start, end and duration plus their
 * i-suffixed twins), as pts values, or as sample numbers. The constructor passes the fixed key,
 * the any-format pins, the flags and the static option table. Each nullable property reads or
 * writes Options.Duration or Options.Int64 under its definition's key, so TimeSpan and long
 * options go through separate typed accessors.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
	[Serializable]
	public sealed class atrim :
		AudioFilterBase
	{
		const AvOptionFlags ConstFlags1 =
			AvOptionFlags.AudioParam |
			AvOptionFlags.Filtering;

		const string ConstKey = "atrim";
		const string ConstDescription = "Pick one continuous section from the input, drop the rest";

		/// <summary>
		/// The pins accept AllSampleFormats, so this filter places no sample-format limit on its
		/// input.
		/// </summary>
		static readonly InputPin[] ConstInputs = {
			new AudioInputPin("default", 0, AllSampleFormats)
		};
		static readonly OutputPin[] ConstOutputs = {
			new AudioOutputPin("default", 0, AllSampleFormats)
		};

		/// <summary>
		/// None of slice threading, timeline or commands is advertised.
		/// </summary>
		const bool ConstSliceThreading = false;
		const bool ConstTimeline = false;
		const bool ConstCommands = false;

		public atrim()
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
		/// The start, starti, end and endi durations declare no default, so their properties carry
		/// no DefaultValue attribute. start_pts and end_pts default to long.MinValue, the bottom of
		/// their range. start_sample defaults to -1, also its minimum, and end_sample defaults to
		/// long.MaxValue, its maximum. duration and durationi default to 0.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection() {
			new OptionDefDuration(
				key: "start",
				description: "Timestamp of the first frame that should be passed",
				flags: ConstFlags1
			),
			new OptionDefDuration(
				key: "starti",
				description: "Timestamp of the first frame that should be passed",
				flags: ConstFlags1
			),
			new OptionDefDuration(
				key: "end",
				description: "Timestamp of the first frame that should be dropped again",
				flags: ConstFlags1
			),
			new OptionDefDuration(
				key: "endi",
				description: "Timestamp of the first frame that should be dropped again",
				flags: ConstFlags1
			),
			new OptionDefInt64(
				key: "start_pts",
				description: "Timestamp of the first frame that should be  passed",
				defaultValue: long.MinValue,
				flags: ConstFlags1,
				min: long.MinValue,
				max: long.MaxValue
			),
			new OptionDefInt64(
				key: "end_pts",
				description: "Timestamp of the first frame that should be dropped again",
				defaultValue: long.MinValue,
				flags: ConstFlags1,
				min: long.MinValue,
				max: long.MaxValue
			),
			new OptionDefDuration(
				key: "duration",
				description: "Maximum duration of the output",
				defaultValue: 0,
				flags: ConstFlags1
			),
			new OptionDefDuration(
				key: "durationi",
				description: "Maximum duration of the output",
				defaultValue: 0,
				flags: ConstFlags1
			),
			new OptionDefInt64(
				key: "start_sample",
				description: "Number of the first audio sample that should be passed to the output",
				defaultValue: -1,
				flags: ConstFlags1,
				min: -1,
				max: long.MaxValue
			),
			new OptionDefInt64(
				key: "end_sample",
				description: "Number of the first audio sample that should be dropped again",
				defaultValue: long.MaxValue,
				flags: ConstFlags1,
				min: 0,
				max: long.MaxValue
			)
		};

		[Description("Timestamp of the first frame that should be passed")]
		public TimeSpan? start {
			get { return Options.Duration["start"]; }
			set { Options.Duration["start"] = value; }
		}

		/// <summary>
		/// Has the same description as start but its own key, so the two values are stored and read
		/// independently.
		/// </summary>
		[Description("Timestamp of the first frame that should be passed")]
		public TimeSpan? starti {
			get { return Options.Duration["starti"]; }
			set { Options.Duration["starti"] = value; }
		}

		[Description("Timestamp of the first frame that should be dropped again")]
		public TimeSpan? end {
			get { return Options.Duration["end"]; }
			set { Options.Duration["end"] = value; }
		}

		[Description("Timestamp of the first frame that should be dropped again")]
		public TimeSpan? endi {
			get { return Options.Duration["endi"]; }
			set { Options.Duration["endi"] = value; }
		}

		/// <summary>
		/// The default long.MinValue equals the range minimum, so every long value from
		/// long.MinValue to long.MaxValue falls within the declared range.
		/// </summary>
		[Description("Timestamp of the first frame that should be  passed")]
		[DefaultValue(long.MinValue)]
		public long? start_pts {
			get { return Options.Int64["start_pts"]; }
			set { Options.Int64["start_pts"] = value; }
		}

		[Description("Timestamp of the first frame that should be dropped again")]
		[DefaultValue(long.MinValue)]
		public long? end_pts {
			get { return Options.Int64["end_pts"]; }
			set { Options.Int64["end_pts"] = value; }
		}

		/// <summary>
		/// The default of 0 appears in both this attribute and the matching definition, and the two
		/// must stay in agreement.
		/// </summary>
		[Description("Maximum duration of the output")]
		[DefaultValue(0)]
		public TimeSpan? duration {
			get { return Options.Duration["duration"]; }
			set { Options.Duration["duration"] = value; }
		}

		[Description("Maximum duration of the output")]
		[DefaultValue(0)]
		public TimeSpan? durationi {
			get { return Options.Duration["durationi"]; }
			set { Options.Duration["durationi"] = value; }
		}

		/// <summary>
		/// The default -1 is the lowest allowed value here, whereas the range of end_sample starts
		/// at 0.
		/// </summary>
		[Description("Number of the first audio sample that should be passed to the output")]
		[DefaultValue(-1)]
		public long? start_sample {
			get { return Options.Int64["start_sample"]; }
			set { Options.Int64["start_sample"] = value; }
		}

		/// <summary>
		/// Defaults to long.MaxValue, which is the top of its declared range.
		/// </summary>
		[Description("Number of the first audio sample that should be dropped again")]
		[DefaultValue(long.MaxValue)]
		public long? end_sample {
			get { return Options.Int64["end_sample"]; }
			set { Options.Int64["end_sample"] = value; }
		}
	}
}
