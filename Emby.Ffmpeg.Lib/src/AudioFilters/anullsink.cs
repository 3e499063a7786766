/*
 * Declares the anullsink audio filter, an endpoint that accepts audio in any sample format on one
 * input and produces nothing. It has no options and no threading, timeline or command support.
 */
#pragma warning disable CS1591

using System;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class anullsink : AudioFilterBase
    {
        #region Filter Constants
        private const string ConstKey = "anullsink";
        private const string ConstDescription = "Do absolutely nothing with the input audio";
        private static readonly InputPin[] ConstInputs = new InputPin[] {
            new AudioInputPin("default", 0, AllSampleFormats),
        };
        /// <summary>
        /// An empty array gives the filter no output pins, which is what makes it a sink for the
        /// audio fed into it.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[0];
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        #endregion
        
        public anullsink()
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
        /// An empty table, passed to the base in the same way as the other filters' tables.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
        #endregion
    }
}
