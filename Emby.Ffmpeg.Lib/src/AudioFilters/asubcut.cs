/*
 * Describes the asubcut filter as data: static pins and three option definitions, built once in
 * the static constructor. Every instance shares them through the base constructor. Nullable
 * properties read and write the base Options store by option name.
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

    /// <summary>Cut subwoofer frequencies.</summary>
    [System.Serializable]
    public sealed class asubcut
        : AudioFilterBase
    {
        #region Constant Fields

        /// <summary>
        /// All three options share this flag set.
        /// </summary>
        const AvOptionFlags Flags = AvOptionFlags.Filtering | AvOptionFlags.AudioParam;
        const string Key = "asubcut";
        const string Category = "Cut subwoofer frequencies";
        static readonly InputPin[] Inputs;
        static readonly OutputPin[] Outputs;
        const bool SliceThreading = true;
        const bool Timeline = true;
        const bool Commands = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Base arguments are positional, with Key first and OptionDefinitions last; the static
        /// constructor has filled both pin arrays before this runs.
        /// </summary>
        public asubcut()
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

        /// <summary>
        /// Input and output pins list the same two formats, FLTP and DBLP, in the same order.
        /// </summary>
        static asubcut()
        {
            Inputs = new InputPin[] {
                new AudioInputPin("default", 0, new[] { SampleFormats.FLTP, SampleFormats.DBLP }),
            };
            Outputs = new OutputPin[] {
                new AudioOutputPin("default", 0, new[] { SampleFormats.FLTP, SampleFormats.DBLP }),
            };
            // Each default sits inside the two numbers after Flags: cutoff 20 within 2 to 200,
            // order 10 within 3 to 20, and level 1 at the top of 0 to 1. Order is the only integer
            // option.
            var optionDefs = new OptionDefCollection {
                new OptionDefDouble("cutoff", "set cutoff frequency", 20d, Flags, 2d, 200d),
                new OptionDefInt("order", "set filter order", 10, Flags, 3, 20),
                new OptionDefDouble("level", "set input level", 1d, Flags, 0d, 1d),
            };
            OptionDefinitions = optionDefs;
        }

        #endregion

        #region Public Static Properties

        public static OptionDefCollection OptionDefinitions { get; }

        #endregion

        #region Public properties

        /// <summary>Set cutoff frequency.</summary>
        /// <remarks>og name: cutoff</remarks>
        [DefaultValue(20)]
        [Description("Set cutoff frequency")]
        public double? cutoff
        {
            // The key comes from nameof, so the property name must stay equal to "cutoff".
            get => this.Options.Double[nameof(cutoff)];
            set => this.Options.Double[nameof(cutoff)] = value;
        }

        /// <summary>Set filter order.</summary>
        /// <remarks>og name: order</remarks>
        [DefaultValue(10)]
        [Description("Set filter order")]
        public int? order
        {
            // Uses the Int store because order is defined with OptionDefInt; reading it through
            // Double would not find this entry's type.
            get => this.Options.Int[nameof(order)];
            set => this.Options.Int[nameof(order)] = value;
        }

        /// <summary>Set input level.</summary>
        /// <remarks>og name: level</remarks>
        [DefaultValue(1)]
        [Description("Set input level")]
        public double? level
        {
            // DefaultValue(1) copies the definition's default by hand; keep the two in step.
            get => this.Options.Double[nameof(level)];
            set => this.Options.Double[nameof(level)] = value;
        }

        #endregion
    }
}
