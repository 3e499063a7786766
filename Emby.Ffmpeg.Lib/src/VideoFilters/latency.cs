/*
 * Describes the video filter keyed "latency", which has no settings. Its definition set is an
 * empty collection and it exposes no option properties, only one video input pin and one video
 * output pin, both taking AllColorFormats.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;

    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;

    [Serializable]
    public sealed class latency : VideoFilterBase
    {
        private const string ConstKey = "latency";

        private const string ConstDescription = "Report video filtering latency";

        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        public latency()
            : base(
                ConstKey,
                ConstDescription,
                ConstInputs,
                ConstOutputs,
                ConstSliceThreading,
                ConstTimeline,
                ConstCommands,
                OptionDefinitions)
        {
        }

        /// <summary>
        ///   Gets the Option Definitions.
        /// </summary>
        public new static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        /// <summary>
        /// Static field initializers run before any instance constructor, so these pins are ready
        /// for the base call even though they are declared after it.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, AllColorFormats) };

        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, AllColorFormats) };
    }
}
