/*
 * Declares the aselect audio filter, which takes one audio input pin on AllSampleFormats and has a
 * DynamicOutputPin, with slice threading, timeline and commands off. Four options form two pairs
 * that share descriptions: expr and e for the selection expression, and outputs and n for the
 * output count. Each property reads and writes its own key in the inherited Options store.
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
    public sealed class aselect : AudioFilterBase
    {
        const Model.Enums.AvOptionFlags ConstFlags1 = Model.Enums.AvOptionFlags.AudioParam | Model.Enums.AvOptionFlags.Filtering;
        const string ConstKey = "aselect";
        const string ConstDescription = "Select audio frames to pass in output";
        static readonly InputPin[] ConstInputs = { new AudioInputPin("default", 0, AllSampleFormats)};
        /// <summary>
        /// Only one output pin is declared, at index 0, although the outputs option can ask for
        /// more than one.
        /// </summary>
        static readonly OutputPin[] ConstOutputs = { new DynamicOutputPin(null, 0, null)};
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;

        public aselect() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// outputs and n both default to 1 and accept 1 to int.MaxValue, so a count of zero or
        /// below falls outside the declared range. expr and e default to null.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("expr", "set an expression to use for selecting frames", null, ConstFlags1),
            new OptionDefString("e", "set an expression to use for selecting frames", null, ConstFlags1),
            new OptionDefInt("outputs", "set the number of outputs", 1, ConstFlags1, 1, int.MaxValue),
            new OptionDefInt("n", "set the number of outputs", 1, ConstFlags1, 1, int.MaxValue)
        };

        [Description("Set an expression to use for selecting frames")]
        [DefaultValue(null)]
        public string expr
        {
            get => Options.String["expr"];
            set => Options.String["expr"] = value;
        }

        [Description("Set an expression to use for selecting frames")]
        [DefaultValue(null)]
        public string e
        {
            get => Options.String["e"];
            set => Options.String["e"] = value;
        }

        /// <summary>
        /// DefaultValue(1) mirrors the default of 1 declared for outputs in OptionDefinitions, and
        /// the same holds for n below.
        /// </summary>
        [Description("Set the number of outputs")]
        [DefaultValue(1)]
        public int? outputs
        {
            get => Options.Int["outputs"];
            set => Options.Int["outputs"] = value;
        }

        [Description("Set the number of outputs")]
        [DefaultValue(1)]
        public int? n
        {
            get => Options.Int["n"];
            set => Options.Int["n"] = value;
        }
    }
#pragma warning restore 1591
}
