using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
	/// <summary>
	/// The limiter prevents an input signal from rising over a desired threshold.
	/// This limiter uses lookahead technology to prevent your signal from distorting.
	/// It means that there is a small delay after signal is passed. Keep in mind that
	/// the delay it produces is the attack time you set.
	/// </summary>
	[System.Serializable]
	public sealed class alimiter : AudioFilterBase
	{
		#region Constants

		/// <summary>
		/// All nine option definitions below take these two flags, which mark each one as an audio
		/// parameter of a filter. Editing this constant changes every one of them at once.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;

		/// <summary>
		/// Represents the abbreviated name of this ffmpeg filter.
		/// </summary>
		private const string ConstKey = "alimiter";

		/// <summary>
		/// Represents the concise description of this ffmpeg filter, preferably around 50
		/// characters or less.
		/// </summary>
		private const string ConstDescription = "Audio lookahead limiter";

		/// <summary>
		/// This input pin is named "main", not "default" as on the output, and it accepts only
		/// packed double samples. Any other format needs converting upstream.
		/// </summary>
		private static readonly InputPin[] ConstInputs = new InputPin[]
		{
			new AudioInputPin("main", 0, new SampleFormats[] { SampleFormats.DBL })
		};

		/// <summary>
		/// The output is also packed double only, so the next filter receives doubles unless a
		/// conversion follows.
		/// </summary>
		private static readonly OutputPin[] ConstOutputs = new OutputPin[]
		{
			new AudioOutputPin("default", 0, new SampleFormats[] { SampleFormats.DBL })
		};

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

		#endregion Constants

		/// <summary>
		/// Gets the complete option collection, which includes all the previously
		/// listed default options, plus all the alternative options.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
		{
			// ===============================================
			// level_in

			new OptionDefDouble("level_in", "set input level",
			1,
			ConstFlags1,
			0.015625, 64),

			// ===============================================
			// level_out

			new OptionDefDouble("level_out", "set output level",
			1,
			ConstFlags1,
			0.015625, 64),

			// ===============================================
			// limit

			new OptionDefDouble("limit", "set limit",
			1,
			ConstFlags1,
			0.0625, 1),

			// ===============================================
			// attack

			new OptionDefDouble("attack", "set attack",
			5,
			ConstFlags1,
			0.1, 80),

			// ===============================================
			// release

			new OptionDefDouble("release", "set release",
			50,
			ConstFlags1,
			1, 8000),

			// ===============================================
			// asc

			new OptionDefBool("asc", "enable asc",
			false,
			"False",
			ConstFlags1),

			// ===============================================
			// asc_level

			new OptionDefDouble("asc_level", "set asc level",
			0.5,
			ConstFlags1,
			0, 1),

			// ===============================================
			// level

			new OptionDefBool("level", "auto level",
			true,
			"True",
			ConstFlags1),

			// ===============================================
			// latency

			new OptionDefBool("latency", "compensate delay",
			false,
			"False",
			ConstFlags1),
		};

		/// <summary>
		/// Initializes a new instance of the <see cref="alimiter" /> class.
		/// </summary>
		public alimiter()
			: base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
		{
		}

		/// <summary>
		/// Gets or sets the set input level.
		/// </summary>
		/// <value>The level in.</value>
		[Description("Set input level")]
		[DefaultValue(1)]
		public double? level_in
		{
			// The key string must match the definition name exactly. DefaultValue repeats the
			// definition's default and must change with it. The range 0.015625 to 64 is 1/64 to
			// 64, roughly -36 dB to +36 dB around unity gain at 1.
			get => Options.Double["level_in"];
			set => Options.Double["level_in"] = value;
		}

		/// <summary>
		/// Gets or sets the set output level.
		/// </summary>
		/// <value>The level out.</value>
		[Description("Set output level")]
		[DefaultValue(1)]
		public double? level_out
		{
			// Same 1/64 to 64 range as level_in. The default of 1 leaves the output gain
			// unchanged.
			get => Options.Double["level_out"];
			set => Options.Double["level_out"] = value;
		}

		/// <summary>
		/// Gets or sets the set limit.
		/// </summary>
		/// <value>The limit.</value>
		[Description("Set limit")]
		[DefaultValue(1)]
		public double? limit
		{
			// The range 0.0625 to 1 is 1/16 to 1, roughly -24 dB to 0 dB. The default sits at the
			// top of the range.
			get => Options.Double["limit"];
			set => Options.Double["limit"] = value;
		}

		/// <summary>
		/// Gets or sets the set attack.
		/// </summary>
		/// <value>The attack.</value>
		[Description("Set attack")]
		[DefaultValue(5)]
		public double? attack
		{
			// The range is 0.1 to 80 with a default of 5. The class summary states that the
			// filter's delay equals this attack time.
			get => Options.Double["attack"];
			set => Options.Double["attack"] = value;
		}

		/// <summary>
		/// Gets or sets the set release.
		/// </summary>
		/// <value>The release.</value>
		[Description("Set release")]
		[DefaultValue(50)]
		public double? release
		{
			// The range is 1 to 8000 with a default of 50. The DefaultValue attribute must stay
			// equal to the definition's default.
			get => Options.Double["release"];
			set => Options.Double["release"] = value;
		}

		/// <summary>
		/// Gets or sets a value indicating whether enable asc.
		/// </summary>
		/// <value><c>true</c> if asc; otherwise, <c>false</c>.</value>
		[Description("Enable asc")]
		[DefaultValue(false)]
		public bool? asc
		{
			// Off by default. asc_level is a separate option with its own default.
			get => Options.Bool["asc"];
			set => Options.Bool["asc"] = value;
		}

		/// <summary>
		/// Gets or sets the set asc level.
		/// </summary>
		/// <value>The asc level.</value>
		[Description("Set asc level")]
		[DefaultValue(0.5)]
		public double? asc_level
		{
			// The range is 0 to 1 with a default of 0.5, the midpoint.
			get => Options.Double["asc_level"];
			set => Options.Double["asc_level"] = value;
		}

		/// <summary>
		/// Gets or sets a value indicating whether auto level.
		/// </summary>
		/// <value><c>true</c> if level; otherwise, <c>false</c>.</value>
		[Description("Auto level")]
		[DefaultValue(true)]
		public bool? level
		{
			// This is the only boolean here that defaults to true.
			get => Options.Bool["level"];
			set => Options.Bool["level"] = value;
		}

		/// <summary>
		/// Gets or sets a value indicating whether compensate delay.
		/// </summary>
		/// <value><c>true</c> if latency; otherwise, <c>false</c>.</value>
		[Description("Compensate delay")]
		[DefaultValue(false)]
		public bool? latency
		{
			// Off by default. The class summary states that the delay equals the attack time.
			get => Options.Bool["latency"];
			set => Options.Bool["latency"] = value;
		}
	};
}
