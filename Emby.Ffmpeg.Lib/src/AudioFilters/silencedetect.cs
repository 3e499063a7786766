#pragma warning disable 1591

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    using System;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Emby.Ffmpeg.Linq;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Collections;
    using Emby.Ffmpeg.Model.Features.Filters.Options.Collections;
    using Emby.Ffmpeg.Model.Features.Filters.Options.Definitions;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Features.Graphs;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Class silencedetect.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Filters.AudioFilterBase" />
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.AudioFilterBase" />
    [Serializable]
    public sealed class silencedetect
        : AudioFilterBase
    {
        /// <summary>
        /// The constant flags1
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam;

        /// <summary>
        /// The constant key
        /// </summary>
        private const string ConstKey = "silencedetect";

        /// <summary>
        /// The constant description
        /// </summary>
        private const string ConstDescription = "Detect silence";

        /// <summary>
        /// The constant inputs
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
        };

        /// <summary>
        /// The constant outputs
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
        };

        /// <summary>
        /// The constant slice theading
        /// </summary>
        private const bool ConstSliceThreading = false;

        /// <summary>
        /// The constant timeline
        /// </summary>
        private const bool ConstTimeline = false;

        /// <summary>
        /// The constant commands
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="silencedetect" /> class.
        /// </summary>
        public silencedetect()
            : base(
                constKey: ConstKey,
                constDescription: ConstDescription,
                constInputs: ConstInputs,
                constOutputs: ConstOutputs,
                constSliceThreading: ConstSliceThreading,
                constTimeline: ConstTimeline,
                constCommands: ConstCommands,
                optionDefinitions: OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the definition of the filter's options.
        /// </summary>
        /// <value>The filter's option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefDouble(
                    key: @"n",
                    constDescription: @"set noise tolerance",
                    defaultValue: 0.001,
                    constFlags: AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                    min: 0,
                    max: +3.402823466e+38),
                new OptionDefDuration(
                    key: @"d",
                    constDescription: @"set minimum duration in seconds",
                    constDefaultValue: "2",
                    constFlags: AvOptionFlags.Filtering | AvOptionFlags.AudioParam,
                    min: 0.0,
                    max: +9.22337e+09),
                new OptionDefBool(
                    key: @"mono",
                    constDescription: @"check each channel separately",
                    defaultValue: false,
                    constFlags: AvOptionFlags.Filtering | AvOptionFlags.AudioParam),
            };

        /// <summary>
        /// Set noise tolerance
        /// </summary>
        /// <value>The n.</value>
        [DefaultValue(0.001)]
        [Description(@"Set noise tolerance")]
        public double? n
        {
            // Stored under "n", with a default of 0.001. The upper bound 3.402823466e+38 equals
            // float.MaxValue, so in practice only the lower bound of 0 limits it.
            get
            {
                return this.Options.Double[@"n"];
            }
            set
            {
                this.Options.Double[@"n"] = value;
            }
        }

        /// <summary>
        /// Set noise tolerance
        /// </summary>
        /// <value>The noise.</value>
        [DefaultValue(0.001)]
        [Description(@"Set noise tolerance")]
        public double? noise
        {
            // Reads the key "noise", not "n". Only "n" has an entry in OptionDefinitions, with a
            // range and a default.
            get
            {
                return this.Options.Double[@"noise"];
            }
            set
            {
                this.Options.Double[@"noise"] = value;
            }
        }

        /// <summary>
        /// Set minimum duration in seconds
        /// </summary>
        /// <value>The d.</value>
        [DefaultValue(2)]
        [Description(@"Set minimum duration in seconds")]
        public TimeSpan? d
        {
            // The "d" definition holds its default as the string "2", meaning two seconds. This
            // property exposes the value as a TimeSpan, and the attribute's 2 stands for the same
            // two seconds.
            get
            {
                return this.Options.Duration[@"d"];
            }
            set
            {
                this.Options.Duration[@"d"] = value;
            }
        }

        /// <summary>
        /// Set minimum duration in seconds
        /// </summary>
        /// <value>The duration.</value>
        [DefaultValue(2)]
        [Description(@"Set minimum duration in seconds")]
        public TimeSpan? duration
        {
            // Reads and writes "duration", not "d". The bounds of 0 to 9.22337e+09 seconds are
            // declared only for "d".
            get
            {
                return this.Options.Duration[@"duration"];
            }
            set
            {
                this.Options.Duration[@"duration"] = value;
            }
        }

        /// <summary>
        /// Check each channel separately
        /// </summary>
        /// <value>The mono.</value>
        [DefaultValue(false)]
        [Description(@"Check each channel separately")]
        public bool? mono
        {
            // When true, each channel is checked separately. The default is false.
            get
            {
                return this.Options.Bool[@"mono"];
            }
            set
            {
                this.Options.Bool[@"mono"] = value;
            }
        }

        /// <summary>
        /// Check each channel separately
        /// </summary>
        /// <value>The m.</value>
        [DefaultValue(false)]
        [Description(@"Check each channel separately")]
        public bool? m
        {
            // Uses the key "m", which is separate from "mono". Only "mono" is declared in
            // OptionDefinitions.
            get
            {
                return this.Options.Bool[@"m"];
            }
            set
            {
                this.Options.Bool[@"m"] = value;
            }
        }
    }
}
