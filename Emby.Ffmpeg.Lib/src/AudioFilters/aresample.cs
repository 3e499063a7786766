/*
 * Describes the aresample audio filter to the base class: one audio input pin and one audio output
 * pin on AllSampleFormats, a single integer option, and no slice threading, timeline or command
 * support. The constructor passes these static values to AudioFilterBase in a fixed positional
 * order. The sample_rate property then reads and writes that option by name through the inherited
 * Options store.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    using System;
    using System.ComponentModel;

#pragma warning disable 1591
    [Serializable]
    public sealed class aresample : AudioFilterBase
    {
        const Model.Enums.AvOptionFlags ConstFlags1 = Model.Enums.AvOptionFlags.AudioParam | Model.Enums.AvOptionFlags.Filtering;
        const string ConstKey = "aresample";
        const string ConstDescription = "Resample audio data";
        static readonly InputPin[] ConstInputs = { new AudioInputPin("default", 0, AllSampleFormats)};
        static readonly OutputPin[] ConstOutputs = { new AudioOutputPin("default", 0, AllSampleFormats)};
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;

        public aresample() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Holds one integer option, sample_rate, with a default of 0 and an allowed range of 0 to
        /// int.MaxValue; its description string is empty.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("sample_rate", "", 0, ConstFlags1, 0, int.MaxValue)
        };

        [Description("The sample_rate")]
        [DefaultValue(0)]
        public int? sample_rate
        {
            get => Options.Int["sample_rate"];
            set => Options.Int["sample_rate"] = value;
        }
    }
#pragma warning restore 1591
}
