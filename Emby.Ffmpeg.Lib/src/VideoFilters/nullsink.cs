namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;

    /// <summary>
    /// Class nullsink.
    /// Implements the <see cref="VideoFilterBase" />
    /// </summary>
    /// <seealso cref="VideoFilterBase" />
    [Serializable]
    public sealed class nullsink : VideoFilterBase
    {
        /// <summary>
        /// The key
        /// </summary>
        private const string ConstKey = "nullsink";

        /// <summary>
        /// The description
        /// </summary>
        private const string ConstDescription = "Do absolutely nothing with the input video";

        /// <summary>
        /// The inputs
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin("default", 0, AllColorFormats)
        };

        /// <summary>
        /// The outputs
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
        };

        /// <summary>
        /// If true the threading is slice and not frame
        /// </summary>
        private const bool ConstSliceThreading = false;

        /// <summary>
        /// Gets a value indicating whether this instance timeline support.
        /// </summary>
        private const bool ConstTimeline = false;

        /// <summary>
        /// Gets a value indicating whether this instance command support.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="nullsink"/> class.
        /// </summary>
        public nullsink()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
