namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    using MediaBrowser.Model.Extensions;

    /// <summary>
    /// Wraps the lut filter, which builds a lookup table for RGB or YUV input. All eleven options
    /// are expression strings that default to null.
    /// </summary>
    [Serializable]
    public sealed class LookupTable : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "lut";

        private const string ConstDescription = "Compute and apply a lookup table to the RGB/YUV input video";

        private static readonly InputPin[] ConstInputs;

        private static readonly OutputPin[] ConstOutputs;

        private const bool ConstSliceThreading = true;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        public LookupTable()
            : base(
                ConstKey,
                ConstDescription,
                ConstInputs,
                ConstOutputs,
                ConstSliceThreading,
                ConstTimeline,
                ConstCommands,
                OptionDefinitions)
        {
        }

        /// <summary>
        ///   Gets the Option Definitions.
        /// </summary>
        public new static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        ///   Gets or sets the Set component #0 expression.
        /// </summary>
        [Description("Set component #0 expression")]
        [DefaultValue(null)]
        public string Component0Expression
        {
            // c0 to c3 address components by index, while y/u/v and r/g/b/a name them by colour
            // model. Each property stores under its own key, so setting both LumaExpression and
            // Component0Expression sends two separate options.
            get => this.Options.String["c0"];
            set => this.Options.String["c0"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set component #1 expression.
        /// </summary>
        [Description("Set component #1 expression")]
        [DefaultValue(null)]
        public string Component1Expression
        {
            get => this.Options.String["c1"];
            set => this.Options.String["c1"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set component #2 expression.
        /// </summary>
        [Description("Set component #2 expression")]
        [DefaultValue(null)]
        public string Component2Expression
        {
            get => this.Options.String["c2"];
            set => this.Options.String["c2"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set component #3 expression.
        /// </summary>
        [Description("Set component #3 expression")]
        [DefaultValue(null)]
        public string Component3Expression
        {
            get => this.Options.String["c3"];
            set => this.Options.String["c3"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set Y expression.
        /// </summary>
        [Description("Set Y expression")]
        [DefaultValue(null)]
        public string LumaExpression
        {
            // The property names are descriptive, but the keys are the single letters y, u, v, r,
            // g, b and a. Those letters must stay unchanged even if the properties are renamed.
            get => this.Options.String["y"];
            set => this.Options.String["y"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set U expression.
        /// </summary>
        [Description("Set U expression")]
        [DefaultValue(null)]
        public string ChromaUExpression
        {
            get => this.Options.String["u"];
            set => this.Options.String["u"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set V expression.
        /// </summary>
        [Description("Set V expression")]
        [DefaultValue(null)]
        public string ChromaVExpression
        {
            get => this.Options.String["v"];
            set => this.Options.String["v"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set R expression.
        /// </summary>
        [Description("Set R expression")]
        [DefaultValue(null)]
        public string RedExpression
        {
            // The R, G and B expressions sit alongside Y, U and V. Which set is relevant depends
            // on whether the input is RGB or YUV.
            get => this.Options.String["r"];
            set => this.Options.String["r"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set G expression.
        /// </summary>
        [Description("Set G expression")]
        [DefaultValue(null)]
        public string GreenExpression
        {
            get => this.Options.String["g"];
            set => this.Options.String["g"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set B expression.
        /// </summary>
        [Description("Set B expression")]
        [DefaultValue(null)]
        public string BlueExpression
        {
            get => this.Options.String["b"];
            set => this.Options.String["b"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set A expression.
        /// </summary>
        [Description("Set A expression")]
        [DefaultValue(null)]
        public string AlphaExpression
        {
            // The alpha expression is stored under "a", beside the fourth indexed component c3.
            get => this.Options.String["a"];
            set => this.Options.String["a"] = value;
        }
    }
}
