/*
 * Describes the null video filter, which has no options and one default video input and output
 * over all color formats. The constructor forwards the key, description, pins and an empty
 * OptionDefinitions to VideoFilterBase with slice threading, timeline and commands all off.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using System;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Pass the source unchanged to the output
    /// </summary>
    [Serializable]
    public sealed class @null : VideoFilterBase
    {
        private const string ConstKey = "null";
        private const string ConstDescription = "Pass the source unchanged to the output";
        private static readonly Ffmpeg.Model.Features.Filters.Pins.InputPin[] ConstInputs =
        {
            new Model.Features.Filters.Pins.VideoInputPin("default", 0, AllColorFormats)
        };
        /// <summary>
        /// The output pin mirrors the input pin's name and color formats.
        /// </summary>
        private static readonly Ffmpeg.Model.Features.Filters.Pins.OutputPin[] ConstOutputs =
        {
            new Model.Features.Filters.Pins.VideoOutputPin("default", 0, AllColorFormats)
        };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Initializes a new instance of the <see cref="null"/> class.
        /// </summary>
        public @null() : base(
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
