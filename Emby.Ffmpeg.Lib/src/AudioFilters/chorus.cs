/*
 * Describes the chorus audio filter for the filter model: one planar-float input pin and one
 * output pin, no slice threading, timeline or command flags, and six options handed to
 * AudioFilterBase together with the pins. The two gains are float options. The other four
 * parameters are free-form strings that are not checked here. Every property reads and writes the
 * inherited Options store under the name used in OptionDefinitions.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class chorus : AudioFilterBase
    {
        /// <summary>
        /// All six option definitions share these flags, so each is marked as a filtering audio
        /// parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam;

        private const string ConstKey = "chorus";
        private const string ConstDescription = "Add a chorus effect to the audio";

        // INPUT
        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin("default", 0, new[] { SampleFormats.FLTP }),
        };

        // OUTPUT
        private static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin("default", 0, new[] { SampleFormats.FLTP }),
        };

        /// <summary>
        /// These are positional arguments to the base constructor, and all three are false.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        // ---------------------------------------------------------------------
        public chorus()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
                ConstCommands, OptionDefinitions) { }

        // ---------------------------------------------------------------------
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefFloat("in_gain", "set input gain", 0.4, ConstFlags1, 0, 1),
            new OptionDefFloat("out_gain", "set output gain", 0.4, ConstFlags1, 0, 1),
            new OptionDefString("delays", "set delays", null, ConstFlags1),
            new OptionDefString("decays", "set decays", null, ConstFlags1),
            new OptionDefString("speeds", "set speeds", null, ConstFlags1),
            new OptionDefString("depths", "set depths", null, ConstFlags1)
        };

        // ---------------------------------------------------------------------
        [Description("Set input gain")]
        [DefaultValue(0.4)]
        public float? in_gain
        {
            // This property uses the float option store, so values have single precision. The
            // definition limits in_gain to 0 through 1 with a default of 0.4, which the
            // DefaultValue attribute repeats.
            get { return Options.Float["in_gain"]; }
            set { Options.Float["in_gain"] = value; }
        }

        [Description("Set output gain")]
        [DefaultValue(0.4)]
        public float? out_gain
        {
            // Same 0 to 1 range and 0.4 default as in_gain, declared as a separate option.
            get { return Options.Float["out_gain"]; }
            set { Options.Float["out_gain"] = value; }
        }

        [Description("Set delays")]
        public string delays
        {
            // delays, decays, speeds and depths are plain strings with a null default. This class
            // neither parses nor validates them.
            get { return Options.String["delays"]; }
            set { Options.String["delays"] = value; }
        }

        [Description("Set decays")]
        public string decays
        {
            get { return Options.String["decays"]; }
            set { Options.String["decays"] = value; }
        }

        [Description("Set speeds")]
        public string speeds
        {
            get { return Options.String["speeds"]; }
            set { Options.String["speeds"] = value; }
        }

        [Description("Set depths")]
        public string depths
        {
            get { return Options.String["depths"]; }
            set { Options.String["depths"] = value; }
        }
    }
}
