/*
 * Describes the asupercut filter as data. Its key, pins, switches and three option definitions are
 * built statically once and shared by every instance through the base constructor. Properties
 * forward to the base Options store by option name.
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

    /// <summary>Cut super frequencies.</summary>
    [System.Serializable]
    public sealed class asupercut
        : AudioFilterBase
    {
        #region Constant Fields

        const AvOptionFlags Flags = AvOptionFlags.Filtering | AvOptionFlags.AudioParam;
        const string Key = "asupercut";
        const string Category = "Cut super frequencies";
        static readonly InputPin[] Inputs;
        static readonly OutputPin[] Outputs;
        const bool SliceThreading = true;
        const bool Timeline = true;
        const bool Commands = false;

        #endregion

        #region Constructors

        /// <summary>
        /// The static constructor has already filled Inputs, Outputs and OptionDefinitions, so the
        /// base receives the same shared objects on every construction.
        /// </summary>
        public asupercut()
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

        static asupercut()
        {
            // Input and output both offer the same planar float and double formats.
            Inputs = new InputPin[] {
                new AudioInputPin("default", 0, new[] { SampleFormats.FLTP, SampleFormats.DBLP }),
            };
            Outputs = new OutputPin[] {
                new AudioOutputPin("default", 0, new[] { SampleFormats.FLTP, SampleFormats.DBLP }),
            };
            // The cutoff default of 20000 equals its lower bound, so it can only be raised, up to
            // 192000. Order (10 in 3 to 20) and level (1 in 0 to 1) use the same figures as
            // asubcut.
            var optionDefs = new OptionDefCollection {
                new OptionDefDouble("cutoff", "set cutoff frequency", 20000d, Flags, 20000d, 192000d),
                new OptionDefInt("order", "set filter order", 10, Flags, 3, 20),
                new OptionDefDouble("level", "set input level", 1d, Flags, 0d, 1d),
            };
            // Get-only, so this static-constructor assignment is the only one possible.
            OptionDefinitions = optionDefs;
        }

        #endregion

        #region Public Static Properties

        public static OptionDefCollection OptionDefinitions { get; }

        #endregion

        #region Public properties

        /// <summary>Set cutoff frequency.</summary>
        /// <remarks>og name: cutoff</remarks>
        [DefaultValue(20000)]
        [Description("Set cutoff frequency")]
        public double? cutoff
        {
            // The DefaultValue of 20000 must match the definition's default, and nameof ties the
            // key to the property name.
            get => this.Options.Double[nameof(cutoff)];
            set => this.Options.Double[nameof(cutoff)] = value;
        }

        /// <summary>Set filter order.</summary>
        /// <remarks>og name: order</remarks>
        [DefaultValue(10)]
        [Description("Set filter order")]
        public int? order
        {
            // The Int store pairs with the OptionDefInt definition of order.
            get => this.Options.Int[nameof(order)];
            set => this.Options.Int[nameof(order)] = value;
        }

        /// <summary>Set input level.</summary>
        /// <remarks>og name: level</remarks>
        [DefaultValue(1)]
        [Description("Set input level")]
        public double? level
        {
            get => this.Options.Double[nameof(level)];
            set => this.Options.Double[nameof(level)] = value;
        }

        #endregion
    }
}
