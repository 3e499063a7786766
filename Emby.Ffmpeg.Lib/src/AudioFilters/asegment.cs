/*
 * Declares the asegment audio filter: one audio input pin on AllSampleFormats and a
 * DynamicOutputPin, with slice threading, timeline and commands off. Its two string options,
 * timestamps and samples, are each read and written through the inherited Options store under
 * their own names.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    using System;

#pragma warning disable 1591
    [Serializable]
    public sealed class asegment : AudioFilterBase
    {
        const Model.Enums.AvOptionFlags ConstFlags1 = Model.Enums.AvOptionFlags.AudioParam | Model.Enums.AvOptionFlags.Filtering;
        const string ConstKey = "asegment";
        const string ConstDescription = "Segment audio stream";
        static readonly InputPin[] ConstInputs = { new AudioInputPin("default", 0, AllSampleFormats)};
        /// <summary>
        /// The output pin is a DynamicOutputPin rather than a fixed AudioOutputPin, and it is
        /// created at index 0 with a null name and a null format list.
        /// </summary>
        static readonly OutputPin[] ConstOutputs = { new DynamicOutputPin(null, 0, null)};
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;

        public asegment() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Both options are plain strings declared with a null default and no range limits.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("timestamps", "timestamps of input at which to split input", null, ConstFlags1),
            new OptionDefString("samples", "samples at which to split input", null, ConstFlags1)
        };

        [System.ComponentModel.Description("Timestamps of input at which to split input")]
        public string timestamps
        {
            get => Options.String["timestamps"];
            set => Options.String["timestamps"] = value;
        }

        [System.ComponentModel.Description("Samples at which to split input")]
        public string samples
        {
            get => Options.String["samples"];
            set => Options.String["samples"] = value;
        }
    }
#pragma warning restore 1591
}
