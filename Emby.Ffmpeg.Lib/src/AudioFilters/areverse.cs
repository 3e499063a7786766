/*
 * Declares the areverse audio filter: one input pin and one output pin on AllSampleFormats, with
 * slice threading, timeline and commands all turned off, and no options.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    using System;

#pragma warning disable 1591
    [Serializable]
    public sealed class areverse : AudioFilterBase
    {
        const string ConstKey = "areverse";
        const string ConstDescription = "Reverse an audio clip";
        static readonly InputPin[] ConstInputs = { new AudioInputPin("default", 0, AllSampleFormats)};
        static readonly OutputPin[] ConstOutputs = { new AudioOutputPin("default", 0, AllSampleFormats)};
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;

        public areverse() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// The collection is empty, so the filter has no option properties, yet it is still passed
        /// to the base constructor like every other filter here.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
#pragma warning restore 1591
}
