/*
 * Describes the audio filter registered under the key "mcompand" for the base class: one default
 * input and one default output, both limited to SampleFormats.DBLP, with slice threading, timeline
 * and commands all off. Its only setting is the string "args". It is held in the inherited Options
 * store and reached through the args property, so the whole per-band configuration travels as one
 * text value.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class mcompand : AudioFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;

        private const string ConstKey = "mcompand";

        private const string ConstDescription = "Multiband Compress or expand audio dynamic range";

        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin("default", 0, new[] { SampleFormats.DBLP })
        };

        private static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin("default", 0, new[] { SampleFormats.DBLP })
        };

        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = false;

        private const bool ConstCommands = false;

        /// <summary>
        /// The single entry carries a description, a null default, and the audio and filtering
        /// flags.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("args", "set parameters for each band", null,
                AvOptionFlags.AudioParam | AvOptionFlags.Filtering)
        };

        public mcompand()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
                ConstCommands,
                OptionDefinitions)
        {
        }

        [Description("Set parameters for each band")]
        [DefaultValue(null)]
        public string args
        {
            // The lookup is by the text "args", which must match the table entry above.
            get => Options.String["args"];
            set => Options.String["args"] = value;
        }
    }
}
