/*
 * Describes the separatefields filter, which splits input frames into fields. It has one video
 * input and one output and takes no options. The constructor passes these fixed settings to
 * VideoFilterBase.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    // @url: https://ffmpeg.org/ffmpeg-all.html#separatefields
    [Serializable]
    public sealed class separatefields : VideoFilterBase
    {
        private const String ConstKey = "separatefields";
        private const String ConstDescription = "Split input video frames into fields";

        private static readonly InputPin[] ConstInputs = new InputPin[] {
            new VideoInputPin(name: @"default", index: 0, colorFormats: AllColorFormats),
        };

        private static readonly OutputPin[] ConstOutputs = new OutputPin[] {
            new VideoOutputPin(name: @"default", index: 0, colorFormats: AllColorFormats),
        };

        /// <summary>
        /// Slice threading, timeline and command support are all disabled.
        /// </summary>
        private const Boolean ConstSliceThreading = false;
        private const Boolean ConstTimeline = false;
        private const Boolean ConstCommands = false;

        public separatefields() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        /// <summary>
        /// The collection is empty, so the class exposes no option properties, but it is still
        /// handed to the base constructor like in the other filters.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
        };
    }
}
