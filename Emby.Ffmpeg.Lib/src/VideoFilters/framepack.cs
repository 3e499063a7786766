namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    /// <summary>
    /// Generate a frame packed stereoscopic video
    /// </summary>
    [Serializable]
    [SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1313:Parameter names must begin with lower-case letter", Justification = "Parameter name maps to the mediainfo")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "double", Justification = "Parameter name maps to the mediainfo")]
    public sealed class framepack : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;
        private const string ConstKey = "framepack";
        private const string ConstDescription = "Generate a frame packed stereoscopic video";
        /// <summary>
        /// Video inputs "left" and "right" and a single "default" video output, accepting every
        /// color format.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("left", 0, AllColorFormats), new VideoInputPin("right", 1, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, AllColorFormats) };
        /// <summary>
        /// Passed to the base constructor: no slice threading, timeline support or runtime
        /// commands.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="framepack" /> class.
        /// </summary>
        public framepack()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection { };

        /// <summary>
        /// Gets or sets 'format'.
        /// Frame pack output format
        /// </summary>
        [Description("Frame pack output format")]
        [DefaultValue(formatEnum.sbs)]
        public formatEnum? format
        {
            get
            {
                // The stored integer is cast to formatEnum unchecked. A number outside the enum
                // comes back as an unnamed member rather than as null.
                var value = this.Options.Int["format"];
                return !value.HasValue ? (formatEnum?)null : (formatEnum)value;
            }

            set
            {
                this.Options.Int["format"] = !value.HasValue ? (int?)null : (int)value;
            }
        }

        /// <summary>
        /// Frame pack output format
        /// </summary>
        public enum formatEnum
        {
            /// <summary>
            /// Views are packed next to each other
            /// </summary>
            [Description("Views are packed next to each other")]
            sbs = 1,

            /// <summary>
            /// Views are packed on top of each other
            /// </summary>
            [Description("Views are packed on top of each other")]
            tab = 2,

            /// <summary>
            /// Views are one after the other
            /// </summary>
            [Description("Views are one after the other")]
            frameseq = 3,

            /// <summary>
            /// Views are interleaved by lines
            /// </summary>
            [Description("Views are interleaved by lines")]
            lines = 6,

            /// <summary>
            /// Views are interleaved by columns
            /// </summary>
            [Description("Views are interleaved by columns")]
            columns = 7,
        }
    }
}
