/*
 * Describes ffmpeg's FIR equalizer audio filter as a typed object. The constructor hands the base
 * class the filter name, one planar-float input and output pin, three disabled capability flags
 * and a static option table. Each property reads or writes the base Options store under a string
 * key. That key must match a name in OptionDefinitions, and enum properties travel through the
 * store as plain ints.
 */
#pragma warning disable CS1591

using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
	/// <summary>
	/// Serialization covers instance state only, so the static pin arrays and the option table are
	/// not part of what gets serialized.
	/// </summary>
	[Serializable]
	public sealed class firequalizer : AudioFilterBase
	{
		/// <summary>
		/// The AudioParam plus Filtering pair that every option and enum value in this filter
		/// carries.
		/// </summary>
		private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;

		private const string ConstKey = "firequalizer";

		private const string ConstDescription = "Finite Impulse Response Equalizer";

		/// <summary>
		/// One input pin at index 0 that accepts only planar float samples (FLTP). Being static
		/// readonly, this single array is shared by every firequalizer instance.
		/// </summary>
		private static readonly InputPin[] ConstInputs = new InputPin[1]
		{
			new AudioInputPin("default", 0, new SampleFormats[1]
			{
				SampleFormats.FLTP
			})
		};

		/// <summary>
		/// The output pin repeats the input's single FLTP format, so the filter declares no
		/// sample-format change between input and output.
		/// </summary>
		private static readonly OutputPin[] ConstOutputs = new OutputPin[1]
		{
			new AudioOutputPin("default", 0, new SampleFormats[1]
			{
				SampleFormats.FLTP
			})
		};

		/// <summary>
		/// Slice threading, timeline support and runtime commands are all declared off for this
		/// filter.
		/// </summary>
		private const bool ConstSliceThreading = false;

		private const bool ConstTimeline = false;

		private const bool ConstCommands = false;

		/// <summary>
		/// Built once per type and shared by all instances. Option names here are the keys the
		/// properties below use, so renaming one side alone breaks that property's lookup. Ranges:
		/// delay and accuracy run from 0 to 1e10 (defaults 0.01 and 5.0), wfunc from 0 to 9
		/// (default 1, hann), scale and dumpscale from 0 to 3 (default 1, linlog). Bools default to
		/// false and strings to null.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
		{
			new OptionDefString("gain", "set gain curve", null, AvOptionFlags.AudioParam | AvOptionFlags.Filtering),
			new OptionDefString("gain_entry", "set gain entry", null, AvOptionFlags.AudioParam | AvOptionFlags.Filtering),
			new OptionDefDouble("delay", "set delay", 0.01, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0.0, 1e10),
			new OptionDefDouble("accuracy", "set accuracy", 5.0, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0.0, 1e10),
			new OptionDefEnum("wfunc", "set window function", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 9, null, new EnumValueCollection
			{
				{
					0,
					"rectangular",
					"rectangular window",
					AvOptionFlags.AudioParam | AvOptionFlags.Filtering
				},
				{
					1,
					"hann",
					"hann window",
					AvOptionFlags.AudioParam | AvOptionFlags.Filtering
				},
				{
					2,
					"hamming",
					"hamming window",
					AvOptionFlags.AudioParam | AvOptionFlags.Filtering
				},
				{
					3,
					"blackman",
					"blackman window",
					AvOptionFlags.AudioParam | AvOptionFlags.Filtering
				},
				{
					4,
					"nuttall3",
					"3-term nuttall window",
					AvOptionFlags.AudioParam | AvOptionFlags.Filtering
				},
				{
					5,
					"mnuttall3",
					"minimum 3-term nuttall window",
					AvOptionFlags.AudioParam | AvOptionFlags.Filtering
				},
				{
					6,
					"nuttall",
					"nuttall window",
					AvOptionFlags.AudioParam | AvOptionFlags.Filtering
				},
				{
					7,
					"bnuttall",
					"blackman-nuttall window",
					AvOptionFlags.AudioParam | AvOptionFlags.Filtering
				},
				{
					8,
					"bharris",
					"blackman-harris window",
					AvOptionFlags.AudioParam | AvOptionFlags.Filtering
				},
				{
					9,
					"tukey",
					"tukey window",
					AvOptionFlags.AudioParam | AvOptionFlags.Filtering
				}
			}),
			new OptionDefBool("fixed", "set fixed frame samples", false, "False", AvOptionFlags.AudioParam | AvOptionFlags.Filtering),
			new OptionDefBool("multi", "set multi channels mode", false, "False", AvOptionFlags.AudioParam | AvOptionFlags.Filtering),
			new OptionDefBool("zero_phase", "set zero phase mode", false, "False", AvOptionFlags.AudioParam | AvOptionFlags.Filtering),
			new OptionDefEnum("scale", "set gain scale", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 3, null, new EnumValueCollection
			{
				{
					0,
					"linlin",
					"linear-freq linear-gain",
					AvOptionFlags.AudioParam | AvOptionFlags.Filtering
				},
				{
					1,
					"linlog",
					"linear-freq logarithmic-gain",
					AvOptionFlags.AudioParam | AvOptionFlags.Filtering
				},
				{
					2,
					"loglin",
					"logarithmic-freq linear-gain",
					AvOptionFlags.AudioParam | AvOptionFlags.Filtering
				},
				{
					3,
					"loglog",
					"logarithmic-freq logarithmic-gain",
					AvOptionFlags.AudioParam | AvOptionFlags.Filtering
				}
			}),
			new OptionDefString("dumpfile", "set dump file", null, AvOptionFlags.AudioParam | AvOptionFlags.Filtering),
			new OptionDefEnum("dumpscale", "set dump scale", 1, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 3, null, new EnumValueCollection
			{
				{
					0,
					"linlin",
					"linear-freq linear-gain",
					AvOptionFlags.AudioParam | AvOptionFlags.Filtering
				},
				{
					1,
					"linlog",
					"linear-freq logarithmic-gain",
					AvOptionFlags.AudioParam | AvOptionFlags.Filtering
				},
				{
					2,
					"loglin",
					"logarithmic-freq linear-gain",
					AvOptionFlags.AudioParam | AvOptionFlags.Filtering
				},
				{
					3,
					"loglog",
					"logarithmic-freq logarithmic-gain",
					AvOptionFlags.AudioParam | AvOptionFlags.Filtering
				}
			}),
			new OptionDefBool("fft2", "set 2-channels fft", false, "False", AvOptionFlags.AudioParam | AvOptionFlags.Filtering),
			new OptionDefBool("min_phase", "set minimum phase mode", false, "False", AvOptionFlags.AudioParam | AvOptionFlags.Filtering)
		};

		/// <summary>
		/// Passing the static OptionDefinitions means every instance validates against the same
		/// definition collection rather than a per-instance copy.
		/// </summary>
		public firequalizer()
			: base("firequalizer", "Finite Impulse Response Equalizer", ConstInputs, ConstOutputs, false, false, false, OptionDefinitions)
		{
		}

		/// <summary>
		/// The DefaultValue of null here matches the null default given to the "gain" string
		/// definition.
		/// </summary>
		[Description("Set gain curve")]
		[DefaultValue(null)]
		public string gain
		{
			get
			{
				return base.Options.String["gain"];
			}
			set
			{
				base.Options.String["gain"] = value;
			}
		}

		/// <summary>
		/// Same string store as gain, under the "gain_entry" key. Unlike gain, it carries no
		/// DefaultValue attribute.
		/// </summary>
		[Description("Set gain entry")]
		public string gain_entry
		{
			get
			{
				return base.Options.String["gain_entry"];
			}
			set
			{
				base.Options.String["gain_entry"] = value;
			}
		}

		/// <summary>
		/// The 0 to 1e10 range lives in the option definition. This setter passes the value,
		/// including null, straight to the Double store without checking it.
		/// </summary>
		[Description("Set delay")]
		[DefaultValue(0.01)]
		public double? delay
		{
			get
			{
				return base.Options.Double["delay"];
			}
			set
			{
				base.Options.Double["delay"] = value;
			}
		}

		/// <summary>
		/// Stored under "accuracy" in the Double store, whose definition allows 0 to 1e10 with a
		/// default of 5.0.
		/// </summary>
		[Description("Set accuracy")]
		[DefaultValue(5)]
		public double? accuracy
		{
			get
			{
				return base.Options.Double["accuracy"];
			}
			set
			{
				base.Options.Double["accuracy"] = value;
			}
		}

		/// <summary>
		/// Converts between the enum and the Int store by a direct cast. For example,
		/// wfuncEnum.tukey is stored as 9, and a stored 9 reads back as tukey. An int outside 0 to
		/// 9 would still cast to an unnamed wfuncEnum value.
		/// </summary>
		[Description("Set window function")]
		[DefaultValue(1)]
		public wfuncEnum? wfunc
		{
			get
			{
				return (wfuncEnum?)base.Options.Int["wfunc"];
			}
			set
			{
				base.Options.Int["wfunc"] = (int?)value;
			}
		}

		/// <summary>
		/// The @ prefix is needed because fixed is a C# keyword. The option key itself stays
		/// "fixed".
		/// </summary>
		[Description("Set fixed frame samples")]
		[DefaultValue(false)]
		public bool? @fixed
		{
			get
			{
				return base.Options.Bool["fixed"];
			}
			set
			{
				base.Options.Bool["fixed"] = value;
			}
		}

		/// <summary>
		/// Nullable bool stored under the "multi" key.
		/// </summary>
		[Description("Set multi channels mode")]
		[DefaultValue(false)]
		public bool? multi
		{
			get
			{
				return base.Options.Bool["multi"];
			}
			set
			{
				base.Options.Bool["multi"] = value;
			}
		}

		/// <summary>
		/// Nullable bool stored under the "zero_phase" key.
		/// </summary>
		[Description("Set zero phase mode")]
		[DefaultValue(false)]
		public bool? zero_phase
		{
			get
			{
				return base.Options.Bool["zero_phase"];
			}
			set
			{
				base.Options.Bool["zero_phase"] = value;
			}
		}

		/// <summary>
		/// Cast through the Int store like wfunc. For example, scaleEnum.loglin is stored as 2,
		/// matching the "loglin" entry in the scale definition.
		/// </summary>
		[Description("Set gain scale")]
		[DefaultValue(1)]
		public scaleEnum? scale
		{
			get
			{
				return (scaleEnum?)base.Options.Int["scale"];
			}
			set
			{
				base.Options.Int["scale"] = (int?)value;
			}
		}

		/// <summary>
		/// Free-form string under "dumpfile". Like gain_entry, it has no DefaultValue attribute.
		/// </summary>
		[Description("Set dump file")]
		public string dumpfile
		{
			get
			{
				return base.Options.String["dumpfile"];
			}
			set
			{
				base.Options.String["dumpfile"] = value;
			}
		}

		/// <summary>
		/// Uses its own enum type even though its values equal scaleEnum's, so assigning a
		/// scaleEnum here needs an explicit cast.
		/// </summary>
		[Description("Set dump scale")]
		[DefaultValue(1)]
		public dumpscaleEnum? dumpscale
		{
			get
			{
				return (dumpscaleEnum?)base.Options.Int["dumpscale"];
			}
			set
			{
				base.Options.Int["dumpscale"] = (int?)value;
			}
		}

		/// <summary>
		/// Nullable bool stored under "fft2", with a false default in its definition.
		/// </summary>
		[Description("Set 2-channels fft")]
		[DefaultValue(false)]
		public bool? fft2
		{
			get
			{
				return base.Options.Bool["fft2"];
			}
			set
			{
				base.Options.Bool["fft2"] = value;
			}
		}

		/// <summary>
		/// Nullable bool stored under "min_phase", with a false default in its definition.
		/// </summary>
		[Description("Set minimum phase mode")]
		[DefaultValue(false)]
		public bool? min_phase
		{
			get
			{
				return base.Options.Bool["min_phase"];
			}
			set
			{
				base.Options.Bool["min_phase"] = value;
			}
		}

		/// <summary>
		/// The numeric values must stay equal to the keys in the dumpscale EnumValueCollection,
		/// because the property casts them straight to and from int.
		/// </summary>
		public enum dumpscaleEnum
		{
			[Description("Linear-freq linear-gain")]
			linlin = 0,
			[Description("Linear-freq logarithmic-gain")]
			linlog = 1,
			[Description("Logarithmic-freq linear-gain")]
			loglin = 2,
			[Description("Logarithmic-freq logarithmic-gain")]
			loglog = 3
		}

		/// <summary>
		/// Same numbering rule as dumpscaleEnum, tied to the keys of the "scale" definition's
		/// EnumValueCollection.
		/// </summary>
		public enum scaleEnum
		{
			[Description("Linear-freq linear-gain")]
			linlin = 0,
			[Description("Linear-freq logarithmic-gain")]
			linlog = 1,
			[Description("Logarithmic-freq linear-gain")]
			loglin = 2,
			[Description("Logarithmic-freq logarithmic-gain")]
			loglog = 3
		}

		/// <summary>
		/// Values 0 to 9 mirror the wfunc definition's entries in the same order. Adding a member
		/// means extending both this enum and that definition's 0 to 9 range.
		/// </summary>
		public enum wfuncEnum
		{
			[Description("Rectangular window")]
			rectangular = 0,
			[Description("Hann window")]
			hann = 1,
			[Description("Hamming window")]
			hamming = 2,
			[Description("Blackman window")]
			blackman = 3,
			[Description("3-term nuttall window")]
			nuttall3 = 4,
			[Description("Minimum 3-term nuttall window")]
			mnuttall3 = 5,
			[Description("Nuttall window")]
			nuttall = 6,
			[Description("Blackman-nuttall window")]
			bnuttall = 7,
			[Description("Blackman-harris window")]
			bharris = 8,
			[Description("Tukey window")]
			tukey = 9
		}
	}
}
