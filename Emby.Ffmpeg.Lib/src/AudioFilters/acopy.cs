/*
 * Describes the acopy audio filter, which passes audio through unchanged. It has one input pin and
 * one output pin, both accepting every sample format, and it defines no options and supports no
 * slice threading, timeline or commands. The constructor passes these static values to
 * AudioFilterBase.
 */
using System;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class acopy : AudioFilterBase
    {
        private const string ConstKey = "acopy";
        private const string ConstDescription = "Copy the input audio unchanged to the output";

        private static readonly InputPin[] ConstInputs = new InputPin[]
            {
                new AudioInputPin("default", 0, AllSampleFormats)
            };

        /// <summary>
        /// The output pin offers the same formats as the input pin, since the audio is copied
        /// without conversion.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
            {
                new AudioOutputPin("default", 0, AllSampleFormats)
            };

        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

       public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
       {
        };


        public acopy()
           : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
    }
}
