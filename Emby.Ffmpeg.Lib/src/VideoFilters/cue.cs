/*
 * Describes the cue filter, which has single video input and output pins over AllColorFormats and
 * all three positional capability flags false. Its table holds three options. The first is a
 * 64-bit integer keyed by ConstKey, the filter's own name "cue", rather than by nameof, ranging
 * from 0 to long.MaxValue with default 0. The other two are preroll and buffer, duration options
 * defaulting to 0 that are exposed as TimeSpan? properties through the Duration store. The integer
 * option has no typed property in this class.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// The cue class.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />
    [Serializable]
    public sealed class cue : VideoFilterBase
    {
        #region Private Fields

        /// <summary>
        /// Unlike the other filters here, the flags include AudioParam as well as VideoParam. They
        /// are applied to all three options.
        /// </summary>
        private const AvOptionFlags ConstFlags1=AvOptionFlags.AudioParam | AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "cue";
        private const string ConstDescription = "Delay filtering to match a cue";
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Single "default" pin at index 0. The output pin below is declared identically.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin(
                name: "default",
                index: 0,
                colorFormats: AllColorFormats)
        };

        /// <summary>
        /// Matches the input pin, so formats pass through with the same list on both sides.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin(
                name: "default",
                index: 0,
                colorFormats: AllColorFormats)
        };

        #endregion Private Fields

        #region Public Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="cue" /> class.
        /// </summary>
        public cue() : base(ConstKey, ConstDescription,
            ConstInputs, ConstOutputs,
            ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt64(
                key: ConstKey,
                description: "cue unix timestamp in microseconds",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: long.MaxValue),

            new OptionDefDuration(
                key: nameof(preroll),
                description: "preroll duration in seconds",
                defaultValue: 0,
                flags: ConstFlags1),

            new OptionDefDuration(
                key: nameof(buffer),
                description: "buffer duration in seconds",
                defaultValue: 0,
                flags: ConstFlags1)

        };

        /// <summary>
        /// Gets or sets the preroll.
        /// </summary>
        /// <value>The preroll.</value>
        [Description("Preroll duration in seconds")]
        [DefaultValue(0)]
        public TimeSpan? preroll
        {
            // The property is typed TimeSpan? while the definition text speaks of seconds. Any
            // mapping between the two happens in Options.Duration, not here.
            get => Options.Duration[nameof(preroll)];
            set => Options.Duration[nameof(preroll)] = value;
        }

        /// <summary>
        /// Gets or sets the buffer.
        /// </summary>
        /// <value>The buffer.</value>
        [Description("Buffer duration in seconds")]
        [DefaultValue(0)]
        public TimeSpan? buffer
        {
            // Keyed by nameof like preroll, with the same default of 0 and the same Duration
            // store.
            get => Options.Duration[nameof(buffer)];
            set => Options.Duration[nameof(buffer)] = value;
        }

        #endregion Public Properties


    }
}
