/*
 * Describes the dynaudnorm audio filter to the ffmpeg filter model. The description covers its key
 * and description text, one input and one output pin that both take planar double samples, three
 * capability switches, and a table of option definitions with defaults and ranges. The constructor
 * hands all of these to AudioFilterBase. Each property then reads or writes one entry of the
 * inherited Options store, by the same name that entry has in the table. Every option is listed
 * twice, under a long name and under a one-letter alias, and each pair of properties addresses
 * those two keys separately.
 */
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
    /// Apply Dynamic Audio Normalizer to input audio.
    /// </summary>
    [Serializable]
    public sealed class DynamicAudioNormalizer : AudioFilterBase
    {
        /// <summary>
        /// Every entry in the option table is created with these flags, which mark it as an audio
        /// parameter used while filtering.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        /// <summary>
        /// The filter name as ffmpeg knows it; the base constructor receives it as the filter key.
        /// </summary>
        private const string ConstKey = "dynaudnorm";
        private const string ConstDescription = "Dynamic Audio Normalizer";

        /// <summary>
        /// One input pin at index 0 that lists DBLP (planar double) as its only sample format.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new AudioInputPin("default",0,
                new[] { SampleFormats.DBLP })
        };

        /// <summary>
        /// The output pin mirrors the input: index 0, with DBLP as its only format, so samples
        /// leave in the same layout they arrive in.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new AudioOutputPin("default",0,
                new[] { SampleFormats.DBLP })
        };

        /// <summary>
        /// These capability switches are passed to the base in this order: slice threading off,
        /// timeline support on and runtime commands off.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Static members, OptionDefinitions among them, are set before any instance constructor
        /// runs, so the base always receives the filled table and the shared pin arrays.
        /// </summary>
        public DynamicAudioNormalizer()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Each entry gives a name, a description, a default, the flags and, for numeric options, a
        /// minimum and a maximum. For example, framelen defaults to 500 ms within 10..8000, and
        /// maxgain defaults to 10 within 1..100. Every long name has a one-letter twin (f, g, p, m,
        /// r, n, c, b, s, t, h, o) with the same default and range. Bool entries also give their
        /// default as text, and channels is the only string option and has no default.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt(nameof(framelen), "set the frame length in msec", (int?)500, ConstFlags1, (int?)10, (int?)8000),
            new OptionDefInt("f", "set the frame length in msec", (int?)500, ConstFlags1, (int?)10, (int?)8000),
            new OptionDefInt(nameof(gausssize), "set the filter size", (int?)31, ConstFlags1, (int?)3, (int?)301),
            new OptionDefInt("g", "set the filter size", (int?)31, ConstFlags1, (int?)3, (int?)301),
            new OptionDefDouble(nameof(peak), "set the peak value", (double?)0.95, ConstFlags1, (double?)0.0, (double?)1),
            new OptionDefDouble("p", "set the peak value", (double?)0.95, ConstFlags1, (double?)0.0, (double?)1),
            new OptionDefDouble(nameof(maxgain), "set the max amplification", (double?)10, ConstFlags1, (double?)1, (double?)100),
            new OptionDefDouble("m", "set the max amplification", (double?)10, ConstFlags1, (double?)1, (double?)100),
            new OptionDefDouble(nameof(targetrms), "set the target RMS", (double?)0.0, ConstFlags1, (double?)0.0, (double?)1),
            new OptionDefDouble("r", "set the target RMS", (double?)0.0, ConstFlags1, (double?)0.0, (double?)1),
            new OptionDefBool(nameof(coupling), "set channel coupling", true, "True", ConstFlags1),
            new OptionDefBool("n", "set channel coupling", true, "True", ConstFlags1),
            new OptionDefBool(nameof(correctdc), "set DC correction", false, "False", ConstFlags1),
            new OptionDefBool("c", "set DC correction", false, "False", ConstFlags1),
            new OptionDefBool(nameof(altboundary), "set alternative boundary mode", false, "False", ConstFlags1),
            new OptionDefBool("b", "set alternative boundary mode", false, "False", ConstFlags1),
            new OptionDefDouble(nameof(compress), "set the compress factor", (double?)0.0, ConstFlags1, (double?)0.0, (double?)30),
            new OptionDefDouble("s", "set the compress factor", (double?)0.0, ConstFlags1, (double?)0.0, (double?)30),
            new OptionDefDouble(nameof(threshold), "set the threshold value", (double?)0.0, ConstFlags1, (double?)0.0, (double?)1),
            new OptionDefDouble("t", "set the threshold value", (double?)0.0, ConstFlags1, (double?)0.0, (double?)1),
            new OptionDefString(nameof(channels), "set channels to filter", null, ConstFlags1),
            new OptionDefString("h", "set channels to filter", null, ConstFlags1),
            new OptionDefDouble(nameof(overlap), "set the frame overlap", (double?)0.0, ConstFlags1, (double?)0.0, (double?)1),
            new OptionDefDouble("o", "set the frame overlap", (double?)0.0, ConstFlags1, (double?)0.0, (double?)1),
        };

        /// <summary>
        /// Set the frame length in msec.
        /// </summary>
        [Description("Set the frame length in msec")]
        [DefaultValue(500)]
        public int? framelen
        {
            // Both this key and the table entry come from nameof(framelen), so renaming the
            // property also changes the option name used here.
            get => Options.Int[nameof(framelen)];
            set => Options.Int[nameof(framelen)] = value;
        }

        /// <summary>
        /// Set the frame length in msec.
        /// </summary>
        [Description("Set the frame length in msec")]
        [DefaultValue(500)]
        public int? FrameLengthAlias
        {
            // This reads and writes only the "f" key, so the framelen getter does not read a value
            // set through this property, and this getter does not read a value set through
            // framelen.
            get => Options.Int["f"];
            set => Options.Int["f"] = value;
        }

        /// <summary>
        /// Set the filter size.
        /// </summary>
        [Description("Set the filter size")]
        [DefaultValue(31)]
        public int? gausssize
        {
            // An integer option limited by the table to 3..301, with a default of 31.
            get => Options.Int[nameof(gausssize)];
            set => Options.Int[nameof(gausssize)] = value;
        }

        /// <summary>
        /// Set the filter size.
        /// </summary>
        [Description("Set the filter size")]
        [DefaultValue(31)]
        public int? GaussSizeAlias
        {
            // This uses the "g" key, which is separate from "gausssize" although both share the
            // same default and range.
            get => Options.Int["g"];
            set => Options.Int["g"] = value;
        }

        /// <summary>
        /// Set the peak value.
        /// </summary>
        [Description("Set the peak value")]
        [DefaultValue(0.95)]
        public double? peak
        {
            // A double option limited to 0..1 with a default of 0.95, so a value such as 1.2 falls
            // outside its declared range.
            get => Options.Double[nameof(peak)];
            set => Options.Double[nameof(peak)] = value;
        }

        /// <summary>
        /// Set the peak value.
        /// </summary>
        [Description("Set the peak value")]
        [DefaultValue(0.95)]
        public double? PeakAlias
        {
            // This uses the "p" key only, through the same Double indexer as peak.
            get => Options.Double["p"];
            set => Options.Double["p"] = value;
        }

        /// <summary>
        /// Set the max amplification.
        /// </summary>
        [Description("Set the max amplification")]
        [DefaultValue(10)]
        public double? maxgain
        {
            // Unlike most of the double options here, this one starts at 1 rather than 0, with a
            // range of 1..100 and a default of 10.
            get => Options.Double[nameof(maxgain)];
            set => Options.Double[nameof(maxgain)] = value;
        }

        /// <summary>
        /// Set the max amplification.
        /// </summary>
        [Description("Set the max amplification")]
        [DefaultValue(10)]
        public double? MaxGainAlias
        {
            // This uses the "m" key, with the same 1..100 range as maxgain.
            get => Options.Double["m"];
            set => Options.Double["m"] = value;
        }

        /// <summary>
        /// Set the target RMS.
        /// </summary>
        [Description("Set the target RMS")]
        [DefaultValue(0)]
        public double? targetrms
        {
            // A double option limited to 0..1; its default of 0 is also its lower bound.
            get => Options.Double[nameof(targetrms)];
            set => Options.Double[nameof(targetrms)] = value;
        }

        /// <summary>
        /// Set the target RMS.
        /// </summary>
        [Description("Set the target RMS")]
        [DefaultValue(0)]
        public double? TargetRmsAlias
        {
            // This uses the "r" key only.
            get => Options.Double["r"];
            set => Options.Double["r"] = value;
        }

        /// <summary>
        /// Set channel coupling.
        /// </summary>
        [Description("Set channel coupling")]
        [DefaultValue(true)]
        public bool? coupling
        {
            // Bool options go through Options.Bool and use nullable bool, matching the int and
            // double properties; the table's default here is true.
            get => Options.Bool[nameof(coupling)];
            set => Options.Bool[nameof(coupling)] = value;
        }

        /// <summary>
        /// Set channel coupling.
        /// </summary>
        [Description("Set channel coupling")]
        [DefaultValue(true)]
        public bool? CouplingAlias
        {
            // This uses the "n" key, whose default of true matches coupling.
            get => Options.Bool["n"];
            set => Options.Bool["n"] = value;
        }

        /// <summary>
        /// Set DC correction.
        /// </summary>
        [Description("Set DC correction")]
        [DefaultValue(false)]
        public bool? correctdc
        {
            // The table's default here is false, the same as for altboundary.
            get => Options.Bool[nameof(correctdc)];
            set => Options.Bool[nameof(correctdc)] = value;
        }

        /// <summary>
        /// Set DC correction.
        /// </summary>
        [Description("Set DC correction")]
        [DefaultValue(false)]
        public bool? CorrectDcAlias
        {
            // This uses the "c" key only.
            get => Options.Bool["c"];
            set => Options.Bool["c"] = value;
        }

        /// <summary>
        /// Set alternative boundary mode.
        /// </summary>
        [Description("Set alternative boundary mode")]
        [DefaultValue(false)]
        public bool? altboundary
        {
            get => Options.Bool[nameof(altboundary)];
            set => Options.Bool[nameof(altboundary)] = value;
        }

        /// <summary>
        /// Set alternative boundary mode.
        /// </summary>
        [Description("Set alternative boundary mode")]
        [DefaultValue(false)]
        public bool? AltBoundaryAlias
        {
            // This uses the "b" key, with the same default of false as altboundary.
            get => Options.Bool["b"];
            set => Options.Bool["b"] = value;
        }

        /// <summary>
        /// Set the compress factor.
        /// </summary>
        [Description("Set the compress factor")]
        [DefaultValue(0)]
        public double? compress
        {
            // This option has the widest double range in the table, 0..30, with a default of 0.
            get => Options.Double[nameof(compress)];
            set => Options.Double[nameof(compress)] = value;
        }

        /// <summary>
        /// Set the compress factor.
        /// </summary>
        [Description("Set the compress factor")]
        [DefaultValue(0)]
        public double? CompressAlias
        {
            // This uses the "s" key, with the same 0..30 range as compress.
            get => Options.Double["s"];
            set => Options.Double["s"] = value;
        }

        /// <summary>
        /// Set the threshold value.
        /// </summary>
        [Description("Set the threshold value")]
        [DefaultValue(0)]
        public double? threshold
        {
            // A double option limited to 0..1 with a default of 0.
            get => Options.Double[nameof(threshold)];
            set => Options.Double[nameof(threshold)] = value;
        }

        /// <summary>
        /// Set the threshold value.
        /// </summary>
        [Description("Set the threshold value")]
        [DefaultValue(0)]
        public double? ThresholdAlias
        {
            // This uses the "t" key only.
            get => Options.Double["t"];
            set => Options.Double["t"] = value;
        }

        /// <summary>
        /// Set channels to filter.
        /// </summary>
        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public string channels
        {
            // This is the one option without a range or a default in the table; its value goes
            // through Options.String.
            get => Options.String[nameof(channels)];
            set => Options.String[nameof(channels)] = value;
        }

        /// <summary>
        /// Set channels to filter.
        /// </summary>
        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public string ChannelsAlias
        {
            // This uses the "h" key, which is separate from "channels".
            get => Options.String["h"];
            set => Options.String["h"] = value;
        }

        /// <summary>
        /// Set the frame overlap.
        /// </summary>
        [Description("Set the frame overlap")]
        [DefaultValue(0)]
        public double? overlap
        {
            // A double option limited to 0..1 with a default of 0.
            get => Options.Double[nameof(overlap)];
            set => Options.Double[nameof(overlap)] = value;
        }

        /// <summary>
        /// Set the frame overlap.
        /// </summary>
        [Description("Set the frame overlap")]
        [DefaultValue(0)]
        public double? OverlapAlias
        {
            // This uses the "o" key, the last alias in the table.
            get => Options.Double["o"];
            set => Options.Double["o"] = value;
        }
    }
}
