/*
 * Describes the asuperpass filter as data. It has four option definitions, built once in the
 * static constructor alongside its shared input and output pins. Each instance passes those shared
 * objects to AudioFilterBase. The properties read and write the base Options store under each
 * option's name, with the Int store for order and the Double store for the rest.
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

    /// <summary>Apply high order Butterworth band-pass filter.</summary>
    [System.Serializable]
    public sealed class asuperpass
        : AudioFilterBase
    {
        #region Constant Fields

        /// <summary>
        /// One flag set, combined bitwise, is shared by all four options.
        /// </summary>
        const AvOptionFlags Flags = AvOptionFlags.Filtering | AvOptionFlags.AudioParam;
        const string Key = "asuperpass";
        const string Category = "Apply high order Butterworth band-pass filter";
        static readonly InputPin[] Inputs;
        static readonly OutputPin[] Outputs;
        /// <summary>
        /// Passed positionally to the base; the three booleans match asubcut and asupercut.
        /// </summary>
        const bool SliceThreading = true;
        const bool Timeline = true;
        const bool Commands = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Reuses the static definitions, so every instance describes the same pins and options.
        /// </summary>
        public asuperpass()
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

        static asuperpass()
        {
            // Both pins use FLTP and DBLP, as in asubcut and asupercut.
            Inputs = new InputPin[] {
                new AudioInputPin("default", 0, new[] { SampleFormats.FLTP, SampleFormats.DBLP }),
            };
            Outputs = new OutputPin[] {
                new AudioOutputPin("default", 0, new[] { SampleFormats.FLTP, SampleFormats.DBLP }),
            };
            // Defaults against the two numbers after Flags: centerf 1000 within 2 to 999999, and
            // qfactor 1 within 0.01 to 100. Order defaults to 4, its own lower bound, where
            // asubcut starts at 3. Level goes up to 2 rather than 1.
            var optionDefs = new OptionDefCollection {
                new OptionDefDouble("centerf", "set center frequency", 1000d, Flags, 2d, 999999d),
                new OptionDefInt("order", "set filter order", 4, Flags, 4, 20),
                new OptionDefDouble("qfactor", "set Q-factor", 1d, Flags, 0.01d, 100d),
                new OptionDefDouble("level", "set input level", 1d, Flags, 0d, 2d),
            };
            OptionDefinitions = optionDefs;
        }

        #endregion

        #region Public Static Properties

        public static OptionDefCollection OptionDefinitions { get; }

        #endregion

        #region Public properties

        /// <summary>Set center frequency.</summary>
        /// <remarks>og name: centerf</remarks>
        [DefaultValue(1000)]
        [Description("Set center frequency")]
        public double? centerf
        {
            // nameof(centerf) gives the key "centerf"; renaming the property would detach it from
            // its definition.
            get => this.Options.Double[nameof(centerf)];
            set => this.Options.Double[nameof(centerf)] = value;
        }

        /// <summary>Set filter order.</summary>
        /// <remarks>og name: order</remarks>
        [DefaultValue(4)]
        [Description("Set filter order")]
        public int? order
        {
            // Reads through the Int store because order is an OptionDefInt; its DefaultValue of 4
            // must be kept equal to the definition by hand.
            get => this.Options.Int[nameof(order)];
            set => this.Options.Int[nameof(order)] = value;
        }

        /// <summary>Set Q-factor.</summary>
        /// <remarks>og name: qfactor</remarks>
        [DefaultValue(1)]
        [Description("Set Q-factor")]
        public double? qfactor
        {
            // The Double store matches the OptionDefDouble definition of qfactor.
            get => this.Options.Double[nameof(qfactor)];
            set => this.Options.Double[nameof(qfactor)] = value;
        }

        /// <summary>Set input level.</summary>
        /// <remarks>og name: level</remarks>
        [DefaultValue(1)]
        [Description("Set input level")]
        public double? level
        {
            // DefaultValue(1) repeats the definition's default, though level's range here goes up
            // to 2.
            get => this.Options.Double[nameof(level)];
            set => this.Options.Double[nameof(level)] = value;
        }

        #endregion
    }
}
