/*
 * Describes the volumedetect audio filter to the wrapper. Its single input and output pins take
 * interleaved or planar signed 16-bit samples, all three feature flags are false, and its option
 * table is empty, so it has no typed option properties.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using System;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class volumedetect : AudioFilterBase
    {
        private const string ConstKey          = "volumedetect";
        private const string ConstDescription  = "Detect audio volume";

        /// <summary>
        /// Only 16-bit integer formats are declared, unlike the float formats on the volume filter.
        /// </summary>
        private static readonly InputPin[]  ConstInputs = new InputPin[]
        {
            new AudioInputPin("default", 0, SampleFormats.S16, SampleFormats.S16P),
        };

        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new AudioOutputPin("default", 0, SampleFormats.S16, SampleFormats.S16P),
        };

        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Timeline is off here, unlike volume, so this filter does not declare per-frame enable
        /// support.
        /// </summary>
        private const bool ConstTimeline       = false;
        private const bool ConstCommands       = false;

        public volumedetect() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        /// <summary>
        /// Empty collection, never null, passed to the base like the other filters' tables.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            
        };
    }
}
