/*
 * Declares the anull pass-through audio filter. It has one input pin and one output pin accepting
 * every sample format, no slice threading, timeline or commands, and no options.
 */
#pragma warning disable CS1591

using System;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class anull : AudioFilterBase
    {
        #region Filter Constants
        private const string ConstKey = "anull";
        private const string ConstDescription = "Pass the source unchanged to the output";
        private static readonly InputPin[] ConstInputs = new InputPin[] {
            new AudioInputPin("default", 0, AllSampleFormats),
        };
        /// <summary>
        /// Mirrors the input pin exactly, as fits a filter that passes the source through
        /// unchanged.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] {
            new AudioOutputPin("default", 0, AllSampleFormats),
        };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        #endregion
        
        public anull()
            : base(ConstKey,
                   ConstDescription,
                   ConstInputs,
                   ConstOutputs,
                   ConstSliceThreading,
                   ConstTimeline,
                   ConstCommands,
                   OptionDefinitions)
        {
        }
        
        #region Options
        /// <summary>
        /// Left empty but still passed to the base constructor, so the filter carries an option
        /// table with no entries and exposes no option properties.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
        #endregion
    }
}
