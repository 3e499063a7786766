/*
 * Describes the reverse filter, which has one any-format input pin, one any-format output pin and
 * no options. Slice threading, timeline and commands are all off, and the class only passes these
 * fixed values to VideoFilterBase.
 */
using System;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Reverse a clip
    /// </summary>
    [Serializable]
    public sealed class reverse : VideoFilterBase
    {
        private const string ConstKey = "reverse";
        private const string ConstDescription = "Reverse a clip";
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

        public reverse()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Kept as an empty collection so the constructor never passes null to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
        };
    }
}
