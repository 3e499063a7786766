/*
 * Declares FFmpeg's frame-buffering audio filter with no options: one input pin and one output pin
 * that accept all sample formats, passed with an empty option table to the base class.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using System;

#pragma warning disable 1591

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [System.Serializable]
    public sealed class afifo : AudioFilterBase
    {
        const string ConstKey = "afifo";
        const string ConstDescription = "Buffer input frames and send them when they are requested";
		static readonly InputPin[] ConstInputs = new InputPin[]{new AudioInputPin("default", 0, AllSampleFormats)};
		static readonly OutputPin[] ConstOutputs = new OutputPin[]{new AudioOutputPin("default", 0, AllSampleFormats)};
        /// <summary>
        /// Slice threading, timeline and command support are all declared off.
        /// </summary>
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;

        public afifo() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Empty but not null, so the base constructor still receives an option table.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
