/*
 * Defines an audio filter keyed "ebur128" for building filter graphs. It takes one audio input
 * limited to the DBL sample format and has a single dynamic output pin. The static constructor
 * builds the option definitions once and stores them in a static property, which the instance
 * constructor passes to the base class. Each typed nullable property reads and writes the base
 * Options store under the same key string as its definition. Enum properties convert to and from
 * integers, and the peak property converts to and from a flags string.
 */
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// EBU R128 scanner
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.AudioFilterBase" />
    [System.Serializable]
    public sealed class ebur128 : AudioFilterBase
    {
        /// <summary>
        /// ConstFlags1 marks the video-only options (video, size, meter, target, gauge, scale),
        /// ConstFlags2 marks the options that apply to both audio and video (framelog, metadata),
        /// and ConstFlags3 marks the audio-only options (peak, dualmono, panlaw).
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const AvOptionFlags ConstFlags3 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        
        private const string ConstKey = "ebur128";
        private const string ConstDescription = "EBU R128 scanner";
        
        /// <summary>
        /// The only input pin is named "default" at index 0, and it accepts no sample format other
        /// than DBL.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new AudioInputPin("default", 0, new []{SampleFormats.DBL})
        };
        /// <summary>
        /// The output pin has a null name and null format at index 0, so what it carries is not
        /// fixed here.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new DynamicOutputPin(null, 0, null)
        };
        
        /// <summary>
        /// These three false capability values go to the base constructor in this order: slice
        /// threading, timeline, commands.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        
        /// <summary>
        /// The runtime runs the static constructor once, before the first instance is built, so
        /// OptionDefinitions is filled before any constructor passes it to the base.
        /// </summary>
        static ebur128()
        {
            var defs = new OptionDefCollection();
            defs.Add(new OptionDefBool("video", "set video output", false, "False", ConstFlags1));
            defs.Add(new OptionDefImageSize("size", "set video size", null, ConstFlags1));
            // The default of 9 sits at the lower bound of the 9–18 range.
            defs.Add(new OptionDefInt("meter", "set scale meter (+9 to +18)", 9, ConstFlags1, 9, 18));
            // The default -1 matches neither named value (32 or 40), but the full int range still
            // admits it. Reading framelog at that default therefore yields a framelogEnum value
            // with no named member.
            defs.Add(new OptionDefEnum("framelog", "force frame logging level", -1, ConstFlags2, int.MinValue, int.MaxValue, null, new EnumValueCollection
            {
                {32, "info", "information logging level", ConstFlags2},
                {40, "verbose", "verbose logging level", ConstFlags2},
            }));
            defs.Add(new OptionDefBool("metadata", "inject metadata in the filtergraph", false, "False", ConstFlags2));
            // The peak option has no default. Its three names match the peakEnum member names,
            // which the peak property depends on when it converts to and from the flags string.
            defs.Add(new OptionDefFlags("peak", "set peak mode", null, ConstFlags3, new FlagValueCollection
			{
				{"none", "disable any peak mode", ConstFlags3},
				{"sample", "enable peak-sample mode", ConstFlags3},
				{"true", "enable true-peak mode", ConstFlags3},
			}));
			defs.Add(new OptionDefBool("dualmono", "treat mono input files as dual-mono", false, "False", ConstFlags3));
			// The allowed range is -10 to 0, and the default lies inside it.
			defs.Add(new OptionDefDouble("panlaw", "set a specific pan law for dual-mono files", -3.0103, ConstFlags3, -10, 0));
			// The default -23 is also the lower bound of the allowed range.
			defs.Add(new OptionDefInt("target", "set a specific target level in LUFS (-23 to 0)", -23, ConstFlags1, -23, 0));
			// Each gauge value has two accepted names, so "m" and "momentary" both map to 0. In
			// gaugeEnum these aliases appear as MomentaryAlias and ShortTermAlias rather than "m"
			// and "s".
			defs.Add(new OptionDefEnum("gauge", "set gauge display type", 0, ConstFlags1, 0, 1, null, new EnumValueCollection
			{
				{0, "momentary", "display momentary value", ConstFlags1},
				{0, "m", "display momentary value", ConstFlags1},
				{1, "shortterm", "display short-term value", ConstFlags1},
				{1, "s", "display short-term value", ConstFlags1},
			}));
			// As with gauge, two names map to each value, so "LUFS" and "absolute" are both 0.
			defs.Add(new OptionDefEnum("scale", "sets display method for the stats", 0, ConstFlags1, 0, 1, null, new EnumValueCollection
			{
				{0, "absolute", "display absolute values (LUFS)", ConstFlags1},
				{0, "LUFS", "display absolute values (LUFS)", ConstFlags1},
				{1, "relative", "display values relative to target (LU)", ConstFlags1},
				{1, "LU", "display values relative to target (LU)", ConstFlags1},
			}));
			// OptionDefinitions is assigned only after every definition has been added, so no
			// reader sees a partial collection.
			OptionDefinitions = defs;
        }
	
		/// <summary>
		/// One collection is shared by all instances. As a getter-only auto-property, it can be set
		/// only inside the static constructor.
		/// </summary>
		public static OptionDefCollection OptionDefinitions { get; }
	
		
        /// <inheritdoc />
        public ebur128() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
        
        /// <summary>
        /// Set video output
        /// </summary>
        [DefaultValue(false)]
        [Description("Set video output")]
        public bool? video
        {
            // The key string must exactly match the "video" definition name, and the same holds
            // for every property below.
            get => Options.Bool["video"];
            set => Options.Bool["video"] = value;
        }
        /// <summary>
        /// Set video size
        /// </summary>
        [DefaultValue(null)]
        [Description("Set video size")]
        public Size? size
        {
            get => Options.ImageSize["size"];
            set => Options.ImageSize["size"] = value;
        }
        /// <summary>
        /// Set scale meter (+9 to +18)
        /// </summary>
        [DefaultValue(9)]
        [Description("Set scale meter (+9 to +18)")]
        public int? meter
        {
            get => Options.Int["meter"];
            set => Options.Int["meter"] = value;
        }
        /// <summary>
        /// Force frame logging level
        /// </summary>
        [DefaultValue(-1)]
        [Description("Force frame logging level")]
        public framelogEnum? framelog
        {
            // Casting int? to the nullable enum keeps null as null and passes any other integer
            // through unchanged, including unnamed values such as -1.
            get => (framelogEnum?)Options.Int["framelog"];
            set => Options.Int["framelog"] = (int?)value;
        }
        /// <summary>
        /// Inject metadata in the filtergraph
        /// </summary>
        [DefaultValue(false)]
        [Description("Inject metadata in the filtergraph")]
        public bool? metadata
        {
            get => Options.Bool["metadata"];
            set => Options.Bool["metadata"] = value;
        }
        /// <summary>
        /// Set peak mode
        /// </summary>
        [DefaultValue(null)]
        [Description("Set peak mode")]
        public peakEnum? peak
        {
            // The getter parses the stored flags string into peakEnum, and the setter turns the
            // enum back into a flags string. Combining sample and @true gives the value 3.
            get => Options.Flags["peak"].ParseAsFlags<peakEnum>();
            set => Options.Flags["peak"] = value.ToFlagsString();
        }
        /// <summary>
        /// Treat mono input files as dual-mono
        /// </summary>
        [DefaultValue(false)]
        [Description("Treat mono input files as dual-mono")]
        public bool? dualmono
        {
            // The value is stored under "dualmono", which is defined with the audio-only flags.
            get => Options.Bool["dualmono"];
            set => Options.Bool["dualmono"] = value;
        }
        /// <summary>
        /// Set a specific pan law for dual-mono files
        /// </summary>
        [DefaultValue(-3.0103)]
        [Description("Set a specific pan law for dual-mono files")]
        public double? panlaw
        {
            // Values are expected within the -10 to 0 range from the "panlaw" definition.
            get => Options.Double["panlaw"];
            set => Options.Double["panlaw"] = value;
        }
        /// <summary>
        /// Set a specific target level in LUFS (-23 to 0)
        /// </summary>
        [DefaultValue(-23)]
        [Description("Set a specific target level in LUFS (-23 to 0)")]
        public int? target
        {
            // The range here is -23 to 0, matching the "target" definition.
            get => Options.Int["target"];
            set => Options.Int["target"] = value;
        }
        /// <summary>
        /// Set gauge display type
        /// </summary>
        [DefaultValue(0)]
        [Description("Set gauge display type")]
        public gaugeEnum? gauge
        {
            // The gauge value is stored as an integer, so momentary and MomentaryAlias are
            // indistinguishable once set.
            get => (gaugeEnum?)Options.Int["gauge"];
            set => Options.Int["gauge"] = (int?)value;
        }
        /// <summary>
        /// Sets display method for the stats
        /// </summary>
        [DefaultValue(0)]
        [Description("Sets display method for the stats")]
        public scaleEnum? scale
        {
            get => (scaleEnum?)Options.Int["scale"];
            set => Options.Int["scale"] = (int?)value;
        }
	
        /// <summary>
        /// The members carry the same integers as the framelog option's named values, 32 and 40.
        /// </summary>
        public enum framelogEnum
        {
            /// <summary>
            /// Information logging level
            /// </summary>
            [Description("Information logging level")]
            info = 32,
            /// <summary>
            /// Verbose logging level
            /// </summary>
            [Description("Verbose logging level")]
            verbose = 40,
        }
	
        [System.Flags]
        public enum peakEnum
        {
            /// <summary>
            /// No flag is set
            /// </summary>
            [Description("No flag is set")]
            none = 0,
            /// <summary>
            /// Enable peak-sample mode
            /// </summary>
            [Description("Enable peak-sample mode")]
            sample = 1 << 0,
            /// <summary>
            /// Enable true-peak mode
            /// </summary>
            [Description("Enable true-peak mode")]
            @true = 1 << 1,
        }
	
        /// <summary>
        /// Members that share a value are equal, so calling ToString on 0 or 1 may return either of
        /// its two names.
        /// </summary>
        public enum scaleEnum
        {
            /// <summary>
            /// Display absolute values (LUFS)
            /// </summary>
            [Description("Display absolute values (LUFS)")]
            absolute = 0,
            /// <summary>
            /// Display absolute values (LUFS)
            /// </summary>
            [Description("Display absolute values (LUFS)")]
            LUFS = 0,
            /// <summary>
            /// Display values relative to target (LU)
            /// </summary>
            [Description("Display values relative to target (LU)")]
            relative = 1,
            /// <summary>
            /// Display values relative to target (LU)
            /// </summary>
            [Description("Display values relative to target (LU)")]
            LU = 1,
        }
	
        /// <summary>
        /// The alias pairs share the values 0 and 1 and are interchangeable when cast from the
        /// stored integer.
        /// </summary>
        public enum gaugeEnum
        {
            /// <summary>
            /// Display momentary value
            /// </summary>
            [Description("Display momentary value")]
            momentary = 0,
            /// <summary>
            /// Display momentary value
            /// </summary>
            [Description("Display momentary value")]
            MomentaryAlias = 0,
            /// <summary>
            /// Display short-term value
            /// </summary>
            [Description("Display short-term value")]
            shortterm = 1,
            /// <summary>
            /// Display short-term value
            /// </summary>
            [Description("Display short-term value")]
            ShortTermAlias = 1,
        }
	
    }
}
