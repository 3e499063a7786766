using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
	/// <summary>
	/// Compute integral of input audio.
	///
	/// Integral is defined as the area under the waveform curve. A single float
	/// value is entered for every audio sample. Most useful for analysing the
	/// output of a filter like aphasemeter.
	/// </summary>
	[System.Serializable]
	public sealed class aintegral : AudioFilterBase
	{
		/// <summary>
		/// Represents the abbreviated name of this ffmpeg filter.
		/// </summary>
		private const string ConstKey = "aintegral";

		/// <summary>
		/// Represents the concise description of this ffmpeg filter, preferably around 50
		/// characters or less.
		/// </summary>
		private const string ConstDescription = "Compute integral of input audio";

		/// <summary>
		/// Indicates whether the filter supports threading via slices, where an image plane
		/// is split up vertically and each part is processed in parallel. Single-frame
		/// filters usually do not support this, while timeline filters typically do.
		/// </summary>
		private const bool ConstSliceThreading = false;

		/// <summary>
		/// Indicates whether the filter supports the timeline option for dynamic control of
		/// options via expressions.
		/// </summary>
		private const bool ConstTimeline = true;

		/// <summary>
		/// Indicates whether the filter supports the sendcmd and zmq options for
		/// runtime control.
		/// </summary>
		private const bool ConstCommands = false;

		/// <summary>
		/// Only planar float and planar double are declared here, while other filters in this
		/// folder take every format, so a packed or integer stream needs converting before it
		/// reaches this pin. The option collection below stays empty, so the filter is built with
		/// no settable options.
		/// </summary>
		private static readonly InputPin[] ConstInputs = new InputPin[]
		{
			new AudioInputPin("default", 0, new SampleFormats[] { SampleFormats.FLTP, SampleFormats.DBLP })
		};

		/// <summary>
		/// The output repeats the input's two planar types; keep both lists identical if either one
		/// is edited.
		/// </summary>
		private static readonly OutputPin[] ConstOutputs = new OutputPin[]
		{
			new AudioOutputPin("default", 0, new SampleFormats[] { SampleFormats.FLTP, SampleFormats.DBLP })
		};

		/// <summary>
		/// Gets the complete option collection, which includes all the previously
		/// listed default options, plus all the alternative options.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

		/// <summary>
		/// Initializes a new instance of the <see cref="aintegral" /> class.
		/// </summary>
		public aintegral()
			: base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
		{
		}
	};
}
