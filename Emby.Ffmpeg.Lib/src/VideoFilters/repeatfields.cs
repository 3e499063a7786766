/*
 * Describes the repeatfields filter, which has one input pin and one output pin, both accepting
 * any color format, and declares no options. Slice threading, timeline and commands are all off,
 * so the class only supplies these fixed values to VideoFilterBase.
 */
using System;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Hard repeat fields based on MPEG repeat field flag
    /// </summary>
    [Serializable]
    public sealed class repeatfields : VideoFilterBase
    {
        private const string ConstKey = "repeatfields";
        private const string ConstDescription = "Hard repeat fields based on MPEG repeat field flag";
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0, AllColorFormats)
        };

        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, AllColorFormats )
        };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public repeatfields()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// The table is empty but not null, so the constructor always hands the base a usable
        /// collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
        };
    }
}
