/*
 * Describes the channelsplit audio filter: its key and description, one planar-float input pin and
 * one planar-float output pin, and two string options, all passed to AudioFilterBase by the
 * constructor. The channel_layout and channels properties use the inherited Options.String store
 * under the names declared in OptionDefinitions. Both have null as their default, in the
 * definition and in the DefaultValue attribute.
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
    public sealed class channelsplit : AudioFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam;

        private const string ConstKey = "channelsplit";
        private const string ConstDescription = "Split audio into per-channel streams";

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
        /// These are passed by position after the pins. All three are false, so no slice threading,
        /// timeline or command support is declared.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        // ---------------------------------------------------------------------
        public channelsplit()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
                ConstCommands, OptionDefinitions) { }

        // ---------------------------------------------------------------------
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("channel_layout", "Input channel layout.", null, AvOptionFlags.AudioParam),
            new OptionDefString("channels", "Channels to extract.", null, AvOptionFlags.AudioParam)
        };

        // ---------------------------------------------------------------------
        [Description("Input channel layout.")]
        [DefaultValue(null)]
        public string channel_layout
        {
            // Returns whatever was last stored under this key. This class does not parse or check
            // the layout text.
            get { return Options.String["channel_layout"]; }
            set { Options.String["channel_layout"] = value; }
        }

        [Description("Channels to extract.")]
        [DefaultValue(null)]
        public string channels
        {
            // The name string must stay identical to the one in OptionDefinitions. If it differs,
            // the property no longer matches the declared definition.
            get { return Options.String["channels"]; }
            set { Options.String["channels"] = value; }
        }
    }
}
