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

    /// <summary>Set timebase for the video output link.</summary>
    /// <seealso cref="VideoFilterBase" />
    [Serializable]
#pragma warning disable CA1815 // Override equals and operator equals on value types
    public sealed class settb : VideoFilterBase
#pragma warning restore CA1815 // Override equals and operator equals on value types
    {
        /* AvOptionDef flags */
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /* Filter Metadata */
        private const string ConstKey = "settb";
        /// <summary>
        /// This sets the timebase of the output link rather than per-frame timestamps. Pair it with
        /// setpts when timestamps must be rescaled too.
        /// </summary>
        private const string ConstDescription = "Set timebase for the video output link";

        /// <summary>
        /// The pins accept every colour format because only timing changes, not pixel data.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            // [ 0] = Source #0 'default'
            new VideoInputPin("default", 0, AllColorFormats)
        };

        private static readonly OutputPin[] ConstOutputs =
        {
            // [ 0] = Sink #0 'default'
            new VideoOutputPin("default", 0, AllColorFormats)
        };

        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        static settb()
        {
            // expr and tb are two names for the same timebase expression. They are stored under
            // separate keys, so one does not reflect the other.
            OptionDefinitions = new OptionDefCollection
            {
                new OptionDefString("expr", "set expression determining the output timebase", null, ConstFlags1),
                new OptionDefString("tb", "set expression determining the output timebase", null, ConstFlags1)
            };
        }

        /// <summary>Initializes a new instance of the <see cref="settb" /> class.</summary>
        public settb()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>Gets the options definition.</summary>
        /// <value>The options.</value>
        public static OptionDefCollection OptionDefinitions { get; }

        /* AVOption members */
        /// <summary>Gets or sets or sets the value to the expr option.
        /// set expression determining the output timebase.</summary>
        /// <value>The expr.</value>
        [DefaultValue(null)]
        [Description("Set expression determining the output timebase")]
        public string expr
        {
            // Null means unset, and this key is independent of "tb".
            get => this.Options.String["expr"];
            set => this.Options.String["expr"] = value;
        }

        /// <summary>Gets or sets or sets the value to the tb option.
        /// set expression determining the output timebase.</summary>
        /// <value>The tb.</value>
        [DefaultValue(null)]
        [Description("Set expression determining the output timebase")]
        public string tb
        {
            // This reads only the "tb" key. An expression assigned through expr is not visible
            // here.
            get => this.Options.String["tb"];
            set => this.Options.String["tb"] = value;
        }
    }
}
