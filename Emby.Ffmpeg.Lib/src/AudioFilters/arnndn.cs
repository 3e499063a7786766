/*
 * Declares the arnndn audio filter, whose single input pin and single output pin accept only the
 * FLTP sample format rather than AllSampleFormats. Unlike most filters here, it turns on slice
 * threading and timeline support, but not commands. Three options are defined, and each property
 * reads and writes the entry of the same name in the inherited Options store.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    using System;

#pragma warning disable 1591
    [Serializable]
    public sealed class arnndn : AudioFilterBase
    {
        const Model.Enums.AvOptionFlags ConstFlags1 = Model.Enums.AvOptionFlags.AudioParam | Model.Enums.AvOptionFlags.Filtering;
        const string ConstKey = "arnndn";
        const string ConstDescription = "Reduce noise from speech using Recurrent Neural Networks";
        static readonly InputPin[] ConstInputs = { new AudioInputPin("default", 0, new[] { SampleFormats.FLTP })};
        static readonly OutputPin[] ConstOutputs = { new AudioOutputPin("default", 0, new[] { SampleFormats.FLTP })};
        const bool ConstSliceThreading = true;
        const bool ConstTimeline = true;
        const bool ConstCommands = false;

        public arnndn() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// model and m are two separate entries with the same description and a null default, each
        /// stored under its own key. mix is a float from -1 to 1 that defaults to 1.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("model", "set model name", null, ConstFlags1),
            new OptionDefString("m", "set model name", null, ConstFlags1),
            new OptionDefFloat("mix", "set output vs input mix", 1f, ConstFlags1, -1f, 1f)
        };

        [System.ComponentModel.Description("Set model name")]
        public string model
        {
            get => Options.String["model"];
            set => Options.String["model"] = value;
        }

        [System.ComponentModel.Description("Set model name")]
        public string m
        {
            get => Options.String["m"];
            set => Options.String["m"] = value;
        }

        /// <summary>
        /// The attribute's default of 1 matches the 1f default declared for mix in
        /// OptionDefinitions, and the property type is a nullable float.
        /// </summary>
        [System.ComponentModel.Description("Set output vs input mix")]
        [System.ComponentModel.DefaultValue(1)]
        public float? mix
        {
            get => Options.Float["mix"];
            set => Options.Float["mix"] = value;
        }
    }
#pragma warning restore 1591
}
