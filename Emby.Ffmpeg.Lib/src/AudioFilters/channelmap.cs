/*
 * Describes the channelmap audio filter to the filter model: a fixed key and description, one
 * planar-float input pin and one planar-float output pin, no slice threading, timeline or command
 * support, and two string options. The constructor passes all of these, with the static
 * OptionDefinitions collection, to AudioFilterBase. Each property reads or writes the option
 * stored under its own name in the inherited Options.String store.
 */
using System;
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
    public sealed class channelmap : AudioFilterBase
    {
        /// <summary>
        /// Both option definitions use these combined flags, so each one is marked as a filtering
        /// audio parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam;

        private const string ConstKey = "channelmap";
        private const string ConstDescription = "Remap audio channels";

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
        /// These three switches go to the base constructor in this order, right after the pins. All
        /// are false, so the filter declares no slice threading, timeline or runtime commands.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        // ---------------------------------------------------------------------
        public channelmap()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
                ConstCommands, OptionDefinitions) { }

        // ---------------------------------------------------------------------
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("map", "A comma-separated list of input channel numbers in output order.", null, ConstFlags1),
            new OptionDefString("channel_layout", "Output channel layout.", null, ConstFlags1)
        };

        // ---------------------------------------------------------------------
        [System.ComponentModel.Description("A comma-separated list of input channel numbers in output order.")]
        public string map
        {
            // The key string must match the name given in OptionDefinitions, because the getter
            // and the setter both index the option store by it.
            get { return Options.String["map"]; }
            set { Options.String["map"] = value; }
        }

        [System.ComponentModel.Description("Output channel layout.")]
        public string channel_layout
        {
            // The channel_layout option is declared like map: a string with a null default and the
            // same flags.
            get { return Options.String["channel_layout"]; }
            set { Options.String["channel_layout"] = value; }
        }
    }
}
