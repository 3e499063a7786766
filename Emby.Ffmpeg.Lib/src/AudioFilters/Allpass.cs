using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
	/// <summary>
	/// Allpass filter passes all frequencies equally, but affects the phase.
	///
	/// Allpass filters are combined with delays to make digital reverberators. They
	/// can also be cascaded to create phasers.
	/// </summary>
	[System.Serializable]
	public sealed class allpass : AudioFilterBase
	{
		/// <summary>
		/// Represents the constant base values of all the ffmpeg filter options.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.AV_OPT_FLAG_AUDIO_PARAM | AvOptionFlags.AV_OPT_FLAG_FILTERING_PARAM;

		/// <summary>
		/// Represents the abbreviated name of this ffmpeg filter.
		/// </summary>
		private const string ConstKey = "allpass";

		/// <summary>
		/// Represents the concise description of this ffmpeg filter, preferably around 50
		/// characters or less.
		/// </summary>
		private const string ConstDescription = "Apply a two-pole all-pass filter";

		/// <summary>
		/// Accepts any sample format. Unlike the other three filters here, this one enables slice
		/// threading.
		/// </summary>
		private static readonly InputPin[] ConstInputs = new InputPin[]
		{
			new AudioInputPin("default", 0, AllSampleFormats)
		};

		/// <summary>
		/// The output format list matches the input list.
		/// </summary>
		private static readonly OutputPin[] ConstOutputs = new OutputPin[]
		{
			new AudioOutputPin("default", 0, AllSampleFormats)
		};

		/// <summary>
		/// Indicates whether the filter supports threading via slices, where an image plane
		/// is split up vertically and each part is processed in parallel. Single-frame
		/// filters usually do not support this, while timeline filters typically do.
		/// </summary>
		private const bool ConstSliceThreading = true;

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
		/// Gets the complete option collection, which includes all the previously
		/// listed default options, plus all the alternative options.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
		{
			// ===============================================
			// frequency

			new OptionDefDouble("frequency", "set central frequency",
			3000),

			// ===============================================
			// f

			new OptionDefAlias(nameof(frequency)),

			// ===============================================
			// width_type

			new OptionDefInt(typeof(width_typeEnum), "width_type", "set filter-width type", 3, ConstFlags1, 1, 5),

			// ===============================================
			// t

			new OptionDefAlias(nameof(width_type)),

			// ===============================================
			// width

			new OptionDefDouble("width", "set width",
			0.707,
			ConstFlags1,
			0, 99999),

			// ===============================================
			// w

			new OptionDefAlias(nameof(width)),

			// ===============================================
			// mix

			new OptionDefDouble("mix", "set mix",
			1,
			ConstFlags1,
			0, 1),

			// ===============================================
			// m

			new OptionDefAlias(nameof(mix)),

			// ===============================================
			// channels

			new OptionDefString("channels", "set channels to filter",
			null,
			"all channels",
			ConstFlags1,
			0, 1),

			// ===============================================
			// c

			new OptionDefAlias(nameof(channels)),

			// ===============================================
			// normalize

			new OptionDefBool("normalize", "normalize coefficients",
			false,
			"False",
			ConstFlags1),

			// ===============================================
			// n

			new OptionDefAlias(nameof(normalize)),

			// ===============================================
			// order

			new OptionDefInt("order", "set filter order",
			2,
			ConstFlags1,
			1, 32),

			// ===============================================
			// o

			new OptionDefAlias(nameof(order)),

			// ===============================================
			// transform

			new OptionDefInt(typeof(transformEnum), "transform", "set transform type", 0, ConstFlags1, 0, 6),

			// ===============================================
			// precision

			new OptionDefInt(typeof(precisionEnum), "precision", "set filtering precision", -1, ConstFlags1, -1, 3),

			// ===============================================
			// a

			new OptionDefAlias(nameof(transform)),

			// ===============================================
			// r

			new OptionDefAlias(nameof(precision)),
		};

		/// <summary>
		/// Initializes a new instance of the <see cref="allpass" /> class.
		/// </summary>
		public allpass()
			: base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
		{
		}

		/// <summary>
		/// Gets or sets the set central frequency.
		/// </summary>
		/// <value>The frequency.</value>
		[Description("Set central frequency")]
		[DefaultValue(3000)]
		public double? frequency
		{
			// The definition gives only a default of 3000. "f" is registered as its alias, and the
			// DefaultValue attribute on both properties must stay 3000.
			get => Options.Double["frequency"];
			set => Options.Double["frequency"] = value;
		}

		/// <summary>
		/// Gets or sets the set central frequency.
		/// </summary>
		/// <value>The frequency alias.</value>
		[Description("Set central frequency")]
		[DefaultValue(3000)]
		public double? FrequencyAlias
		{
			// Reads and writes under the short key "f", which the definitions tie to frequency by
			// name through nameof.
			get => Options.Double["f"];
			set => Options.Double["f"] = value;
		}

		/// <summary>
		/// Gets or sets the set filter-width type.
		/// </summary>
		/// <value>The width_type.</value>
		[Description("Set filter-width type")]
		[DefaultValue((int)width_typeEnum.QFactor)]
		public width_typeEnum? width_type
		{
			// Integer range 1 to 5, default 3 (QFactor). Enum members are declared out of numeric
			// order (QFactor = 3 before Octave = 2). Only their numeric values count, because the
			// cast passes the integer straight through.
			get => (width_typeEnum?)Options.Int["width_type"];
			set => Options.Int["width_type"] = (int?)value;
		}

		/// <summary>
		/// Gets or sets the set filter-width type.
		/// </summary>
		/// <value>The width type alias.</value>
		[Description("Set filter-width type")]
		[DefaultValue((int)tEnum.QFactor)]
		public tEnum? WidthTypeAlias
		{
			// tEnum repeats width_typeEnum's names and numbers. The "t" key depends on the two
			// staying identical, since both cast to the same integer option.
			get => (tEnum?)Options.Int["t"];
			set => Options.Int["t"] = (int?)value;
		}

		/// <summary>
		/// Gets or sets the set width.
		/// </summary>
		/// <value>The width.</value>
		[Description("Set width")]
		[DefaultValue(0.707)]
		public double? width
		{
			// The range is 0 to 99999 with a default of 0.707, about 1/√2. How it is read follows
			// width_type, so under the default QFactor it is a Q value.
			get => Options.Double["width"];
			set => Options.Double["width"] = value;
		}

		/// <summary>
		/// Gets or sets the set width.
		/// </summary>
		/// <value>The width alias.</value>
		[Description("Set width")]
		[DefaultValue(0.707)]
		public double? WidthAlias
		{
			// The short key "w" is registered as an alias of width. Its DefaultValue must match
			// width's 0.707.
			get => Options.Double["w"];
			set => Options.Double["w"] = value;
		}

		/// <summary>
		/// Gets or sets the set mix.
		/// </summary>
		/// <value>The mix.</value>
		[Description("Set mix")]
		[DefaultValue(1)]
		public double? mix
		{
			// The range is 0 to 1 with a default of 1.
			get => Options.Double["mix"];
			set => Options.Double["mix"] = value;
		}

		/// <summary>
		/// Gets or sets the set mix.
		/// </summary>
		/// <value>The mix alias.</value>
		[Description("Set mix")]
		[DefaultValue(1)]
		public double? MixAlias
		{
			// The short key "m" is registered as an alias of mix. Keep its DefaultValue equal to
			// mix's.
			get => Options.Double["m"];
			set => Options.Double["m"] = value;
		}

		/// <summary>
		/// Gets or sets the set channels to filter.
		/// </summary>
		/// <value>The channels.</value>
		[Description("Set channels to filter")]
		[DefaultValue(null)]
		public string channels
		{
			// Defaults to null, which the definition displays as "all channels". Leaving it unset
			// therefore applies the filter to every channel.
			get => Options.String["channels"];
			set => Options.String["channels"] = value;
		}

		/// <summary>
		/// Gets or sets the set channels to filter.
		/// </summary>
		/// <value>The channels alias.</value>
		[Description("Set channels to filter")]
		[DefaultValue(null)]
		public string ChannelsAlias
		{
			// The short key "c" is registered as an alias of channels, with the same null default.
			get => Options.String["c"];
			set => Options.String["c"] = value;
		}

		/// <summary>
		/// Gets or sets a value indicating whether normalize coefficients.
		/// </summary>
		/// <value><c>true</c> if normalize; otherwise, <c>false</c>.</value>
		[Description("Normalize coefficients")]
		[DefaultValue(false)]
		public bool? normalize
		{
			// Off by default.
			get => Options.Bool["normalize"];
			set => Options.Bool["normalize"] = value;
		}

		/// <summary>
		/// Gets or sets a value indicating whether normalize coefficients.
		/// </summary>
		/// <value><c>true</c> if normalize; otherwise, <c>false</c>.</value>
		[Description("Normalize coefficients")]
		[DefaultValue(false)]
		public bool? NormalizeAlias
		{
			// The short key "n" is registered as an alias of normalize and shares its false
			// default.
			get => Options.Bool["n"];
			set => Options.Bool["n"] = value;
		}

		/// <summary>
		/// Gets or sets the set filter order.
		/// </summary>
		/// <value>The order.</value>
		[Description("Set filter order")]
		[DefaultValue((int)2)]
		public int? order
		{
			// The range is 1 to 32. The default of 2 matches the "two-pole" wording in the filter
			// description.
			get => Options.Int["order"];
			set => Options.Int["order"] = value;
		}

		/// <summary>
		/// Gets or sets the set filter order.
		/// </summary>
		/// <value>The order alias.</value>
		[Description("Set filter order")]
		[DefaultValue((int)2)]
		public int? OrderAlias
		{
			// The short key "o" is registered as an alias of order. Its DefaultValue must stay 2
			// with it.
			get => Options.Int["o"];
			set => Options.Int["o"] = value;
		}

		/// <summary>
		/// Gets or sets the set transform type.
		/// </summary>
		/// <value>The transform.</value>
		[Description("Set transform type")]
		[DefaultValue((int)transformEnum.di)]
		public transformEnum? transform
		{
			// The range is 0 to 6, one value per member of transformEnum. The default is 0 (di).
			get => (transformEnum?)Options.Int["transform"];
			set => Options.Int["transform"] = (int?)value;
		}

		/// <summary>
		/// Gets or sets the set transform type.
		/// </summary>
		/// <value>The transform alias.</value>
		[Description("Set transform type")]
		[DefaultValue((int)aEnum.di)]
		public aEnum? TransformAlias
		{
			// aEnum mirrors transformEnum value for value. The "a" alias is listed after precision
			// rather than next to transform, because aliases are bound by name through nameof, not
			// by position in the list.
			get => (aEnum?)Options.Int["a"];
			set => Options.Int["a"] = (int?)value;
		}

		/// <summary>
		/// Gets or sets the set filtering precision.
		/// </summary>
		/// <value>The precision.</value>
		[Description("Set filtering precision")]
		[DefaultValue((int)precisionEnum.auto)]
		public precisionEnum? precision
		{
			// The range is -1 to 3 with a default of -1 (auto). The negative value is a real
			// member, so any check that assumes non-negative values would reject the default.
			get => (precisionEnum?)Options.Int["precision"];
			set => Options.Int["precision"] = (int?)value;
		}

		/// <summary>
		/// Gets or sets the set filtering precision.
		/// </summary>
		/// <value>The precision alias.</value>
		[Description("Set filtering precision")]
		[DefaultValue((int)rEnum.auto)]
		public rEnum? PrecisionAlias
		{
			// rEnum mirrors precisionEnum value for value, including auto = -1. Keep the two in
			// step.
			get => (rEnum?)Options.Int["r"];
			set => Options.Int["r"] = (int?)value;
		}

		/// <summary>
		/// Contains all valid options for a.
		/// </summary>
		public enum aEnum
		{
			///<summary>Direct form I</summary>
			[Description("Direct form I")] di = 0,

			///<summary>Direct form II</summary>
			[Description("Direct form II")] dii = 1,

			///<summary>Transposed direct form I</summary>
			[Description("Transposed direct form I")] tdi = 2,

			///<summary>Transposed direct form II</summary>
			[Description("Transposed direct form II")] tdii = 3,

			///<summary>Lattice-ladder form</summary>
			[Description("Lattice-ladder form")] latt = 4,

			///<summary>State variable filter form</summary>
			[Description("State variable filter form")] svf = 5,

			///<summary>Zero-delay filter form</summary>
			[Description("Zero-delay filter form")] zdf = 6
		}

		/// <summary>
		/// Contains all valid options for precision.
		/// </summary>
		public enum precisionEnum
		{
			/// <summary>Automatic</summary>
			[Description("Automatic")] auto = -1,

			/// <summary>Signed 16-bit</summary>
			[Description("Signed 16-bit")] s16 = 0,

			/// <summary>Signed 32-bit</summary>
			[Description("Signed 32-bit")] s32 = 1,

			/// <summary>Floating-point single</summary>
			[Description("Floating-point single")] f32 = 2,

			/// <summary>Floating-point double</summary>
			[Description("Floating-point double")] f64 = 3
		}

		/// <summary>
		/// Contains all valid options for r.
		/// </summary>
		public enum rEnum
		{
			/// <summary>Automatic</summary>
			[Description("Automatic")] auto = -1,

			/// <summary>Signed 16-bit</summary>
			[Description("Signed 16-bit")] s16 = 0,

			/// <summary>Signed 32-bit</summary>
			[Description("Signed 32-bit")] s32 = 1,

			/// <summary>Floating-point single</summary>
			[Description("Floating-point single")] f32 = 2,

			/// <summary>Floating-point double</summary>
			[Description("Floating-point double")] f64 = 3
		}

		/// <summary>
		/// Contains all valid options for t.
		/// </summary>
		public enum tEnum
		{
			///<summary>Hz</summary>
			[Description("Hz")] Hz = 1,

			///<summary>Q-Factor</summary>
			[Description("Q-Factor")] QFactor = 3,

			///<summary>octave</summary>
			[Description("Octave")] Octave = 2,

			///<summary>slope</summary>
			[Description("Slope")] Slope = 4,

			///<summary>kHz</summary>
			[Description("KHz")] KHz = 5
		}

		/// <summary>
		/// Contains all valid options for transform.
		/// </summary>
		public enum transformEnum
		{
			///<summary>Direct form I</summary>
			[Description("Direct form I")] di = 0,

			///<summary>Direct form II</summary>
			[Description("Direct form II")] dii = 1,

			///<summary>Transposed direct form I</summary>
			[Description("Transposed direct form I")] tdi = 2,

			///<summary>Transposed direct form II</summary>
			[Description("Transposed direct form II")] tdii = 3,

			///<summary>Lattice-ladder form</summary>
			[Description("Lattice-ladder form")] latt = 4,

			///<summary>State variable filter form</summary>
			[Description("State variable filter form")] svf = 5,

			///<summary>Zero-delay filter form</summary>
			[Description("Zero-delay filter form")] zdf = 6
		}

		/// <summary>
		/// Contains all valid options for width_type.
		/// </summary>
		public enum width_typeEnum
		{
			///<summary>Hz</summary>
			[Description("Hz")] Hz = 1,

			///<summary>Q-Factor</summary>
			[Description("Q-Factor")] QFactor = 3,

			///<summary>octave</summary>
			[Description("Octave")] Octave = 2,

			///<summary>slope</summary>
			[Description("Slope")] Slope = 4,

			///<summary>kHz</summary>
			[Description("KHz")] KHz = 5
		}
	}
}
