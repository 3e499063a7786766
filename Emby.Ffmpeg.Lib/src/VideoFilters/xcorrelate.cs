namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Class xcorrelate.
    /// </summary>
    [global::System.Serializable]
    public sealed class xcorrelate : VideoFilterBase
    {
        /// <summary>
        /// The constant flags1.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering;

        /// <summary>
        /// The constant key.
        /// </summary>
        private const string ConstKey = "xcorrelate";

        /// <summary>
        /// The constant description.
        /// </summary>
        private const string ConstDescription = "Cross-correlate first video stream with second video stream";

        /// <summary>
        /// The inputs.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("primary", 0), new VideoInputPin("secondary", 1) };

        /// <summary>
        /// The outputs.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0) };

        /// <summary>
        /// The constant slice threading.
        /// </summary>
        private const bool ConstSliceThreading = true;

        /// <summary>
        /// The constant timeline.
        /// </summary>
        private const bool ConstTimeline = false;

        /// <summary>
        /// The constant commands.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="xcorrelate"/> class.
        /// </summary>
        public xcorrelate() : base(
            key: ConstKey,
            description: ConstDescription,
            inputs: ConstInputs,
            outputs: ConstOutputs,
            sliceThreading: ConstSliceThreading,
            timeline: ConstTimeline,
            commands: ConstCommands,
            optionDefinitions: OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Gets or sets planes.
        /// </summary>
        /// <value>The planes.</value>
        [Description("Set planes to cross-correlate")]
        [DefaultValue(7)]
        public int? planes
        {
            // planes is a bit mask in which bit i selects plane i, so the default 7 (binary 111)
            // selects planes 0, 1 and 2, and 1 would select only plane 0.
            get => Options.Int["planes"];
            // The int is stored unchanged, with no check against how many planes the frame has;
            // null is stored as null.
            set => Options.Int["planes"] = value;
        }

        /// <summary>
        /// Enum secondary.
        /// </summary>
        public enum secondaryEnum
        {
            /// <summary>
            /// The first.
            /// </summary>
            [Description("Process only first secondary frame, ignore rest")]
            first = 0,

            /// <summary>
            /// The all.
            /// </summary>
            [Description("Process all secondary frames")]
            all = 1,
        }

        /// <summary>
        /// Gets or sets secondary.
        /// </summary>
        /// <value>The secondary.</value>
        [Description("When to process secondary frame")]
        [DefaultValue(1)]
        public secondaryEnum? secondary
        {
            // The option holds the raw int; secondaryEnum maps 0 to first and 1 to all, and the
            // default is 1.
            get
            {
                var val = Options.Int["secondary"];
                // The cast does not validate, so a stored 2 returns a secondaryEnum of 2 with no
                // named member; null stays null.
                return val == null ? (secondaryEnum?)null : (secondaryEnum)val;
            }

            // Null is written as null rather than being replaced by the default of all.
            set => Options.Int["secondary"] = value == null ? (int?)null : (int)value;
        }
    }
}
