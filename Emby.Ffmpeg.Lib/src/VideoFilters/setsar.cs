namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>Set the pixel sample aspect ratio.</summary>
    /// <seealso cref="VideoFilterBase" />
    [Serializable]
#pragma warning disable CA1815 // Override equals and operator equals on value types
    public sealed class setsar : VideoFilterBase
#pragma warning restore CA1815 // Override equals and operator equals on value types
    {
        /* AvOptionDef flags */
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /* Filter Metadata */
        private const string ConstKey = "setsar";
        private const string ConstDescription = "Set the pixel sample aspect ratio";

        /// <summary>
        /// Only the sample aspect ratio metadata changes, so any colour format passes through
        /// unchanged.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            // [ 0] = Source #0 (default)
            new VideoInputPin("default", 0, AllColorFormats)
        };

        private static readonly OutputPin[] ConstOutputs =
        {
            // [ 0] = Sink #0 (default)
            new VideoOutputPin("default", 0, AllColorFormats)
        };

        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        static setsar()
        {
            // sar, ratio and r are three names for the same setting. Each has its own key, so
            // setting one leaves the other two null.
            OptionDefinitions = new OptionDefCollection
            {
                new OptionDefString("sar", "set sample (pixel) aspect ratio", null, ConstFlags1),
                new OptionDefString("ratio", "set sample (pixel) aspect ratio", null, ConstFlags1),
                new OptionDefString("r", "set sample (pixel) aspect ratio", null, ConstFlags1),
                new OptionDefInt("max", "set max value for nominator or denominator in the ratio", 100, ConstFlags1, 1, int.MaxValue)
            };
        }

        /// <summary>Initializes a new instance of the <see cref="setsar" /> class.</summary>
        public setsar()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>Gets the options definition.</summary>
        /// <value>The options.</value>
        public static OptionDefCollection OptionDefinitions { get; }

        /* AVOption members */
        /// <summary>Gets or sets or sets the value to the sar option.
        /// Set sample (pixel) aspect ratio.</summary>
        /// <value>The sar.</value>
        [DefaultValue(null)]
        [Description("Set sample (pixel) aspect ratio")]
        public string sar
        {
            // This reads only the "sar" key. A value assigned through ratio or r does not appear
            // here.
            get => this.Options.String["sar"];
            set => this.Options.String["sar"] = value;
        }

        /// <summary>Gets or sets or sets the value to the ratio option.
        /// Set sample (pixel) aspect ratio.</summary>
        /// <value>The ratio.</value>
        [DefaultValue(null)]
        [Description("Set sample (pixel) aspect ratio")]
        public string ratio
        {
            get => this.Options.String["ratio"];
            set => this.Options.String["ratio"] = value;
        }

        /// <summary>Gets or sets or sets the value to the r option.
        /// Set sample (pixel) aspect ratio.</summary>
        /// <value>The r.</value>
        [DefaultValue(null)]
        [Description("Set sample (pixel) aspect ratio")]
        public string r
        {
            get => this.Options.String["r"];
            set => this.Options.String["r"] = value;
        }

        /// <summary>Gets or sets the value to the max option.
        /// set max value for nominator or denominator in the ratio.</summary>
        /// <value>The value of the max option.</value>
        [DefaultValue(100)]
        [Description("Set max value for nominator or denominator in the ratio")]
        public int? max
        {
            // Null means unset. The 1..int.MaxValue bound lives in the definition above and is not
            // checked here.
            get => this.Options.Int["max"];
            set => this.Options.Int["max"] = value;
        }
    }
}
