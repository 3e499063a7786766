/*
 * Declares the asdr audio filter, which takes two inputs, input0 at index 0 and input1 at index 1,
 * and produces one output. All three pins accept only DBLP samples, and slice threading, timeline
 * and commands are off.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    using System;

#pragma warning disable 1591
    [Serializable]
    public sealed class asdr : AudioFilterBase
    {
        const string ConstKey = "asdr";
        const string ConstDescription = "Measure Audio Signal-to-Distortion Ratio";
        static readonly InputPin[] ConstInputs = { new AudioInputPin("input0", 0, new[] { SampleFormats.DBLP }), new AudioInputPin("input1", 1, new[] { SampleFormats.DBLP })};
        static readonly OutputPin[] ConstOutputs = { new AudioOutputPin("default", 0, new[] { SampleFormats.DBLP })};
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;

        public asdr() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// No options are defined, so the filter has no option properties and is set up only
        /// through its two input pins.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();
    }
#pragma warning restore 1591
}
