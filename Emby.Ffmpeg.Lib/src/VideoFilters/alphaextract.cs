/*
 * Describes the alphaextract video filter, which has no options, one default video input and one
 * default video output. It passes the key, description, pins and an empty OptionDefinitions to
 * VideoFilterBase with slice threading, timeline and commands all off.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using System;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Extract an alpha channel as a grayscale image component
    /// </summary>
    [Serializable]
    public sealed class alphaextract : VideoFilterBase
    {
        /// <summary>
        /// Key passed to the base constructor to identify the filter.
        /// </summary>
        private const string ConstKey = "alphaextract";
        private const string ConstDescription = "Extract an alpha channel as a grayscale image component";
        /// <summary>
        /// Unlike the pins built with AllColorFormats, this input pin is given an empty
        /// ColorFormats array.
        /// </summary>
        private static readonly Ffmpeg.Model.Features.Filters.Pins.InputPin[] ConstInputs =
        {
            new Model.Features.Filters.Pins.VideoInputPin("default", 0, new ColorFormats[0])
        };
        /// <summary>
        /// The output pin is likewise given an empty ColorFormats array.
        /// </summary>
        private static readonly Ffmpeg.Model.Features.Filters.Pins.OutputPin[] ConstOutputs =
        {
            new Model.Features.Filters.Pins.VideoOutputPin("default", 0, new ColorFormats[0])
        };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the <see cref="alphaextract"/> class.
        /// </summary>
        public alphaextract() : base(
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
