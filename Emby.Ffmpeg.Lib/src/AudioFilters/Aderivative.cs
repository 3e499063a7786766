/*
 * Describes the aderivative audio filter as fixed metadata: its key, its description, one audio
 * input pin and one audio output pin that accept every sample format, and its threading, timeline
 * and command flags. The constructor hands all of these to the base class.
 */
using System;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class aderivative : AudioFilterBase
    {
        #region ConstCtor

        private const string ConstKey = "aderivative";
        private const string ConstDescription = "Compute derivative of input audio";

        // Inputs
        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin("default", 0, AllSampleFormats)
        };
        // Outputs
        private static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin("default", 0, AllSampleFormats),
        };

        /// <summary>
        /// Only timeline support is enabled; slice threading and runtime commands are declared off.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public aderivative()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion ConstCtor

        public static OptionDefCollection OptionDefinitions { get; }
    }
}
