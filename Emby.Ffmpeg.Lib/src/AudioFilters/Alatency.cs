using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
	/// <summary>
	/// Compute the maximum latency between an input and output.
	///
	/// This measures the latency caused by the filters and ffmpeg itself, not application or OS
	/// latency. To do so, use the command line flag 'copyts' with ffmpeg.
	///
	/// This filter also copies a timestamp from the input to the output. This can be useful when
	/// debugging latency through several filters.
	/// </summary>
	[System.Serializable]
	public sealed class alatency : AudioFilterBase
	{
		/// <summary>
		/// Represents the abbreviated name of this ffmpeg filter.
		/// </summary>
		private const string ConstKey = "alatency";

		/// <summary>
		/// Represents the concise description of this ffmpeg filter, preferably around 50
		/// characters or less.
		/// </summary>
		private const string ConstDescription = "Report audio filtering latency";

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
		/// AllSampleFormats lets any sample format in without conversion. The option collection
		/// below is empty, so the pins and the timeline flag are the only things this wrapper
		/// configures.
		/// </summary>
		private static readonly InputPin[] ConstInputs = new InputPin[]
		{
			new AudioInputPin("default", 0, AllSampleFormats)
		};

		/// <summary>
		/// The output declares the same full format list as the input, so it never narrows the
		/// formats a downstream filter can receive.
		/// </summary>
		private static readonly OutputPin[] ConstOutputs = new OutputPin[]
		{
			new AudioOutputPin("default", 0, AllSampleFormats)
		};

		/// <summary>
		/// Gets the complete option collection, which includes all the previously
		/// listed default options, plus all the alternative options.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

		/// <summary>
		/// Initializes a new instance of the <see cref="alatency" /> class.
		/// </summary>
		public alatency()
			: base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
		{
		}
	}
}
