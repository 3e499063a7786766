/*
 * Describes the super2xsai filter: a fixed key and description, one rgb24 input pin and one rgb24
 * output pin, and an empty option set, all passed to the base constructor. It has no option
 * properties, so an instance carries nothing to configure.
 */
using System;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class super2xsai : VideoFilterBase
    {
        private const String ConstKey = "super2xsai";
        private const String ConstDescription = "Scale the input by 2x using the Super2xSaI pixel art algorithm";
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, new ColorFormats[] { ColorFormats.rgb24 }) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, new ColorFormats[] { ColorFormats.rgb24 }) };
        private const Boolean ConstSliceThreading = true;
        private const Boolean ConstTimeline = false;
        private const Boolean ConstCommands = false;
        /// <summary>
        /// The first flag passed is true, matching ConstSliceThreading, while the timeline and
        /// commands flags stay false.
        /// </summary>
        public super2xsai()
            : base("super2xsai", "Scale the input by 2x using the Super2xSaI pixel art algorithm", ConstInputs, ConstOutputs, true, false, false, OptionDefinitions)
        {
        }
        /// <summary>
        /// The collection is empty but not null, so the base constructor still receives one.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
        };
    }
}
