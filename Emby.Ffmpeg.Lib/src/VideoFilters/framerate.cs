namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Emby.Ffmpeg.Common;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Types;

    /// <summary>
    /// Upsamples or downsamples progressive source between specified frame rates
    /// </summary>
    [Serializable]
    [SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1313:Parameter names must begin with lower-case letter", Justification = "Parameter name maps to the mediainfo")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "double", Justification = "Parameter name maps to the mediainfo")]
    public sealed class framerate : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;
        private const string ConstKey = "framerate";
        private const string ConstDescription = "Upsamples or downsamples progressive source between specified frame rates";
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, AllColorFormats) };
        /// <summary>
        /// The only filter in this set that declares slice threading; timeline support and commands
        /// stay off.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="framerate" /> class.
        /// </summary>
        public framerate()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection { };

        /// <summary>
        /// Gets or sets 'fps'.
        /// Required output frames per second rate
        /// </summary>
        [Description("Required output frames per second rate")]
        [DefaultValue(null)]
        public Rational? fps
        {
            get
            {
                // Read through the video-rate store as a Rational. A rate such as 30000/1001
                // therefore keeps its exact fraction instead of becoming a rounded double.
                return this.Options.VideoRate["fps"];
            }

            set
            {
                this.Options.VideoRate["fps"] = value;
            }
        }

        /// <summary>
        /// Gets or sets 'interp_start'.
        /// Point to start linear interpolation
        /// </summary>
        [Description("Point to start linear interpolation")]
        [DefaultValue(15)]
        public int? interp_start
        {
            get
            {
                // interp_start and interp_end are separate int options with declared defaults 15
                // and 240. Nothing here checks one against the other.
                return this.Options.Int["interp_start"];
            }

            set
            {
                this.Options.Int["interp_start"] = value;
            }
        }

        /// <summary>
        /// Gets or sets 'interp_end'.
        /// Point to end linear interpolation
        /// </summary>
        [Description("Point to end linear interpolation")]
        [DefaultValue(240)]
        public int? interp_end
        {
            get
            {
                return this.Options.Int["interp_end"];
            }

            set
            {
                this.Options.Int["interp_end"] = value;
            }
        }

        /// <summary>
        /// Gets or sets 'scene'.
        /// Scene change level
        /// </summary>
        [Description("Scene change level")]
        [DefaultValue(8.2)]
        public double? scene
        {
            get
            {
                // Declared default is 8.2; null is passed through unchanged.
                return this.Options.Double["scene"];
            }

            set
            {
                this.Options.Double["scene"] = value;
            }
        }

        /// <summary>
        /// Gets or sets 'flags'.
        /// Set flags
        /// </summary>
        [Description("Set flags")]
        [DefaultValue(null)]
        public flagsEnum? flags
        {
            get
            {
                // The flags option is kept as a string and parsed back into flagsEnum on every
                // read.
                return this.Options.Flags["flags"].ParseAsFlags<flagsEnum>();
            }

            set
            {
                // Written through ToFlagsString. Both named bits may be set together:
                // scene_change_detect | scd is 3.
                this.Options.Flags["flags"] = value.ToFlagsString();
            }
        }

        /// <summary>
        /// Flags of the filter
        /// </summary>
        [Flags]
        public enum flagsEnum
        {
            /// <summary>
            /// No flag is set
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            /// <summary>
            /// Enable scene change detection
            /// </summary>
            [Description("Enable scene change detection")]
            scene_change_detect = 1 << 0,

            /// <summary>
            /// Enable scene change detection
            /// </summary>
            [Description("Enable scene change detection")]
            scd = 1 << 1,
        }
    }
}
