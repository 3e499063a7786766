using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using System;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Copy the luma value of the second input into the alpha channel of the first input
    /// </summary>
    [Serializable]
    public sealed class alphamerge : VideoFilterBase
    {
        private const string ConstKey = "alphamerge";
        private const string ConstDescription = "Copy the luma value of the second input into the alpha channel of the first input";
        /// <summary>
        /// Pin order carries meaning. Index 0, "main", supplies the picture, and index 1, "alpha",
        /// supplies the luma copied into its alpha channel. Swapping the two swaps their roles.
        /// </summary>
        private static readonly Ffmpeg.Model.Features.Filters.Pins.InputPin[] ConstInputs =
        {
            new Model.Features.Filters.Pins.VideoInputPin("main", 0),
            new Model.Features.Filters.Pins.VideoInputPin("alpha", 0),
        };
        /// <summary>
        /// The two inputs yield a single output. None of these pins is given a color format list.
        /// </summary>
        private static readonly Ffmpeg.Model.Features.Filters.Pins.OutputPin[] ConstOutputs =
        {
            new Model.Features.Filters.Pins.VideoOutputPin("default", 0)
        };
        /// <summary>
        /// All three capabilities are off, matching the three false values the constructor passes.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {

        };

        /// <summary>
        /// Initializes a new instance of the <see cref="alphamerge"/> class.
        /// </summary>
        public alphamerge() : base(
            ConstKey,
            ConstDescription,
            ConstInputs,
            ConstOutputs,
            false,
            false,
            false,
            OptionDefinitions)
        {

        }
    }
}
