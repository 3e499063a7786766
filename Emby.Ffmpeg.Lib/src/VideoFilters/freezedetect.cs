/*
 * Describes the frozen-video detection filter, with one video input and one output and no slice
 * threading, timeline or command support. Its option definition collection is empty. Even so, four
 * nullable properties read and write the inherited Options store. The properties n and noise hold
 * doubles through the Double accessor, while d and duration hold TimeSpan values through the
 * Duration accessor.
 */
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
    /// Detects frozen video input
    /// </summary>
    [Serializable]
    [SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1313:Parameter names must begin with lower-case letter", Justification = "Parameter name maps to the mediainfo")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "double", Justification = "Parameter name maps to the mediainfo")]
    public sealed class freezedetect : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;
        private const string ConstKey = "freezedetect";
        private const string ConstDescription = "Detects frozen video input";
        /// <summary>
        /// Uses a pass-through pin layout: one default video input and one default video output,
        /// both at index 0 and both accepting all color formats.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, AllColorFormats) };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="freezedetect" /> class.
        /// </summary>
        public freezedetect()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection { };

        /// <summary>
        /// Gets or sets 'n'.
        /// Set noise tolerance
        /// </summary>
        [Description("Set noise tolerance")]
        [DefaultValue(0.001)]
        public double? n
        {
            // Reads the double stored under the key n. The noise property uses a separate key with
            // the same description and the same default of 0.001, and this getter does not read
            // it.
            get
            {
                return this.Options.Double["n"];
            }

            set
            {
                this.Options.Double["n"] = value;
            }
        }

        /// <summary>
        /// Gets or sets 'noise'.
        /// Set noise tolerance
        /// </summary>
        [Description("Set noise tolerance")]
        [DefaultValue(0.001)]
        public double? noise
        {
            // Returns the value stored under noise only; a value set through n is held under its
            // own key.
            get
            {
                return this.Options.Double["noise"];
            }

            set
            {
                this.Options.Double["noise"] = value;
            }
        }

        /// <summary>
        /// Gets or sets 'd'.
        /// Set minimum duration in seconds
        /// </summary>
        [Description("Set minimum duration in seconds")]
        [DefaultValue(2)]
        public TimeSpan? d
        {
            // Durations go through the Duration accessor rather than Double, so the property type
            // is TimeSpan. The DefaultValue attribute records 2, which the description reads as a
            // two-second minimum.
            get
            {
                return this.Options.Duration["d"];
            }

            set
            {
                this.Options.Duration["d"] = value;
            }
        }

        /// <summary>
        /// Gets or sets 'duration'.
        /// Set minimum duration in seconds
        /// </summary>
        [Description("Set minimum duration in seconds")]
        [DefaultValue(2)]
        public TimeSpan? duration
        {
            // Uses the same TimeSpan storage as d, but under the duration key, so this class keeps
            // the two values apart.
            get
            {
                return this.Options.Duration["duration"];
            }

            set
            {
                this.Options.Duration["duration"] = value;
            }
        }
    }
}
