/*
 * Describes the audio filter registered under the key "pan" for the base class: one default input
 * and one default output that accept every sample format, with slice threading, timeline and
 * commands all off. Its single setting, the string "args", has no description or default, and the
 * args property reads and writes it through the inherited Options store.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class ChannelPanner : AudioFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;

        private const string ConstKey = "pan";

        private const string ConstDescription = "Remix channels with coefficients (panning)";

        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin("default", 0, AllSampleFormats)
        };

        private static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin("default", 0, AllSampleFormats)
        };

        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = false;

        private const bool ConstCommands = false;

        /// <summary>
        /// Static, so every instance shares this table. The key "args" must match the string in the
        /// property below, because both reach the value by name.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("args", null, null, AvOptionFlags.AudioParam | AvOptionFlags.Filtering)
        };

        public ChannelPanner()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
                ConstCommands,
                OptionDefinitions)
        {
        }

        [Description("The args")]
        public string args
        {
            // The lookup is by the text "args", so renaming either side breaks the link between
            // the property and its table entry.
            get => Options.String["args"];
            set => Options.String["args"] = value;
        }
    }
}
