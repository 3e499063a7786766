/*
 * Describes the audio filter registered under the key "replaygain": one default input and one
 * default output, both limited to SampleFormats.FLT, with slice threading, timeline and commands
 * off. It defines no settings, so the class exposes no option properties.
 */
using System;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class replaygain : AudioFilterBase
    {
        private const string ConstKey = "replaygain";

        private const string ConstDescription = "ReplayGain scanner";

        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin("default", 0, new[] { SampleFormats.FLT })
        };

        private static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin("default", 0, new[] { SampleFormats.FLT })
        };

        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = false;

        private const bool ConstCommands = false;

        /// <summary>
        /// An empty but non-null table is still handed to the base constructor.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        public replaygain()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
                ConstCommands,
                OptionDefinitions)
        {
        }
    }
}
