/*
 * Describes the shuffleframes video filter for building ffmpeg filter graphs. Its key,
 * description, one video input pin, one video output pin and its threading, timeline and command
 * flags are constants handed to VideoFilterBase along with a one-entry option table. The mapping
 * property reads and writes that option through the inherited Options store.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

#pragma warning disable CS1591

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class shuffleframes : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "shuffleframes";

        private const string ConstDescription = "Shuffle video frames";

        private static readonly InputPin[] ConstInputs =
        [
            new VideoInputPin("default", 0, AllColorFormats)
        ];

        private static readonly OutputPin[] ConstOutputs =
        [
            new VideoOutputPin("default", 0, AllColorFormats)
        ];

        /// <summary>
        /// Slice threading and runtime commands are off, and timeline support is on; the base
        /// constructor receives these three flags in this order.
        /// </summary>
        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        /// <summary>
        /// This is the only option: a string with a null default. Its key equals nameof(mapping),
        /// so the property below reaches the same entry.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new()
        {
            new OptionDefString(
                key: "mapping",
                description: "set destination indexes of input frames",
                defaultValue: null,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering)
        };

        public shuffleframes()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        [Description("Set destination indexes of input frames")]
        [DefaultValue(null)]
        public string mapping
        {
            get => Options.String[nameof(mapping)];
            set => Options.String[nameof(mapping)] = value;
        }
    }
}
