/*
 * Describes the asubboost audio filter as data: a key, a category label, one input pin, one output
 * pin, three capability switches and nine option definitions. The static constructor builds the
 * pin arrays and OptionDefinitions once, before any instance exists. Every instance constructor
 * then hands those same shared objects to AudioFilterBase. Each typed property is a thin accessor
 * over the base Options store, keyed by the option's name string.
 */
namespace Emby.Ffmpeg.Lib.AudioFilters
{
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    using System.ComponentModel;

    /// <summary>Boost subwoofer frequencies.</summary>
    [System.Serializable]
    public sealed class asubboost
        : AudioFilterBase
    {
        #region Constant Fields

        /// <summary>
        /// This one flag set is applied to all nine options below, so changing it changes every one
        /// of them.
        /// </summary>
        const AvOptionFlags Flags = AvOptionFlags.Filtering | AvOptionFlags.AudioParam;
        const string Key = "asubboost";
        const string Category = "Boost subwoofer frequencies";
        static readonly InputPin[] Inputs;
        static readonly OutputPin[] Outputs;
        /// <summary>
        /// The three booleans go to the base by position, in the order SliceThreading, Timeline,
        /// Commands; they share a type, so swapping them in the base call would still compile.
        /// </summary>
        const bool SliceThreading = true;
        const bool Timeline = true;
        const bool Commands = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Instances define nothing of their own: they pass on the static arrays and collection,
        /// which are already built by the time this runs.
        /// </summary>
        public asubboost()
            : base(
                Key,
                Category,
                Inputs,
                Outputs,
                SliceThreading,
                Timeline,
                Commands,
                OptionDefinitions)
        { }

        #endregion

        #region Static Constructors

        static asubboost()
        {
            // Unlike the other filters here, both pins accept only one sample format, DBL.
            Inputs = new InputPin[] {
                new AudioInputPin("default", 0, new[] { SampleFormats.DBL }),
            };
            Outputs = new OutputPin[] {
                new AudioOutputPin("default", 0, new[] { SampleFormats.DBL }),
            };
            // For each double option, the two numbers after Flags bracket the default: boost
            // defaults to 2 between 1 and 12, and cutoff to 100 between 50 and 900. Channels is a
            // string with a null default and no bounds.
            var optionDefs = new OptionDefCollection {
                new OptionDefDouble("dry", "set dry gain", 1d, Flags, 0d, 1d),
                new OptionDefDouble("wet", "set wet gain", 1d, Flags, 0d, 1d),
                new OptionDefDouble("boost", "set max boost", 2d, Flags, 1d, 12d),
                new OptionDefDouble("decay", "set decay", 0d, Flags, 0d, 1d),
                new OptionDefDouble("feedback", "set feedback", 0.9d, Flags, 0d, 1d),
                new OptionDefDouble("cutoff", "set cutoff", 100d, Flags, 50d, 900d),
                new OptionDefDouble("slope", "set slope", 0.5d, Flags, 0.0001d, 1d),
                new OptionDefDouble("delay", "set delay", 20d, Flags, 1d, 100d),
                new OptionDefString("channels", "set channels to filter", null, Flags),
            };
            // A get-only property can be assigned only here, so the collection reference stays
            // fixed for the life of the type.
            OptionDefinitions = optionDefs;
        }

        #endregion

        #region Public Static Properties

        public static OptionDefCollection OptionDefinitions { get; }

        #endregion

        #region Public properties

        /// <summary>Set dry gain.</summary>
        /// <remarks>og name: dry</remarks>
        [DefaultValue(1)]
        [Description("Set dry gain")]
        public double? DryGain
        {
            // The literal "dry" is needed because the property name differs from the option name,
            // and it must match the key in the definition list.
            get => this.Options.Double["dry"];
            set => this.Options.Double["dry"] = value;
        }

        /// <summary>Set wet gain.</summary>
        /// <remarks>og name: wet</remarks>
        [DefaultValue(1)]
        [Description("Set wet gain")]
        public double? WetGain
        {
            get => this.Options.Double["wet"];
            set => this.Options.Double["wet"] = value;
        }

        /// <summary>Set max boost.</summary>
        /// <remarks>og name: boost</remarks>
        [DefaultValue(2)]
        [Description("Set max boost")]
        public double? boost
        {
            // nameof(boost) yields "boost", so renaming this property would silently change the
            // option key it reads and writes.
            get => this.Options.Double[nameof(boost)];
            set => this.Options.Double[nameof(boost)] = value;
        }

        /// <summary>Set decay.</summary>
        /// <remarks>og name: decay</remarks>
        [DefaultValue(0)]
        [Description("Set decay")]
        public double? decay
        {
            get => this.Options.Double[nameof(decay)];
            set => this.Options.Double[nameof(decay)] = value;
        }

        /// <summary>Set feedback.</summary>
        /// <remarks>og name: feedback</remarks>
        [DefaultValue(0.9)]
        [Description("Set feedback")]
        public double? feedback
        {
            // DefaultValue(0.9) only repeats the default given in the definition list; nothing
            // links the two, so a change to one must be copied to the other by hand.
            get => this.Options.Double[nameof(feedback)];
            set => this.Options.Double[nameof(feedback)] = value;
        }

        /// <summary>Set cutoff.</summary>
        /// <remarks>og name: cutoff</remarks>
        [DefaultValue(100)]
        [Description("Set cutoff")]
        public double? cutoff
        {
            get => this.Options.Double[nameof(cutoff)];
            set => this.Options.Double[nameof(cutoff)] = value;
        }

        /// <summary>Set slope.</summary>
        /// <remarks>og name: slope</remarks>
        [DefaultValue(0.5)]
        [Description("Set slope")]
        public double? slope
        {
            get => this.Options.Double[nameof(slope)];
            set => this.Options.Double[nameof(slope)] = value;
        }

        /// <summary>Set delay.</summary>
        /// <remarks>og name: delay</remarks>
        [DefaultValue(20)]
        [Description("Set delay")]
        public double? delay
        {
            get => this.Options.Double[nameof(delay)];
            set => this.Options.Double[nameof(delay)] = value;
        }

        /// <summary>Set channels to filter.</summary>
        /// <remarks>og name: channels</remarks>
        [DefaultValue(null)]
        [Description("Set channels to filter")]
        public string channels
        {
            // Uses the String store rather than Double, matching the OptionDefString definition.
            get => this.Options.String[nameof(channels)];
            set => this.Options.String[nameof(channels)] = value;
        }

        #endregion
    }
}
