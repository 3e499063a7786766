/*
 * Describes a pixel-format test video filter with one input and one output pin over every color
 * format, all capability switches off and an empty option table, so it exposes no option
 * properties.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Test pixel format definitions
    /// </summary>
    [Serializable]
    public sealed class pixdesctest : VideoFilterBase
    {
        private const string ConstKey = "pixdesctest";
        private const string ConstDescription = "Test pixel format definitions";
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin("default", 0, AllColorFormats),
        };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new VideoOutputPin("default", 0, AllColorFormats),
        };
        /// <summary>
        /// Slice threading, timeline and commands are all off.
        /// </summary>
        private const Boolean ConstSliceThreading = false;
        private const Boolean ConstTimeline = false;
        private const Boolean ConstCommands = false;

        /// <summary>
        /// The empty static OptionDefinitions collection is still passed to the base, so the filter
        /// has a non-null table with zero entries.
        /// </summary>
        public pixdesctest()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
            return;
        }

        /// <summary>
        /// The option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };
    }
}
