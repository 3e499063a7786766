/*
 * Describes an audio filter registered under the key "acue", with one input and one output pin
 * that both accept the base's full sample format set, and exposes its three options as nullable
 * typed properties. Each property reads and writes the inherited Options store under the same name
 * that the matching entry in OptionDefinitions declares. Renaming a key or a property on one side
 * without the other leaves that option unreachable.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class CueDelayFilter : AudioFilterBase
    {
        /// <summary>
        /// Unlike acrusher, these option flags also include VideoParam alongside AudioParam and
        /// Filtering.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering |
                                                  AvOptionFlags.VideoParam |
                                                  AvOptionFlags.AudioParam;

        private const string ConstKey = "acue";
        private const string ConstDescription = "Delay filtering to match a cue";

        /// <summary>
        /// The pin arrays are built here and not inline. Static field initializers and this body
        /// both complete before any instance constructor runs, so the base constructor never
        /// receives null pins.
        /// </summary>
        static CueDelayFilter()
        {
            ConstInputs = [
                new AudioInputPin("default", 0, AllSampleFormats),
            ];
            ConstOutputs = [
                new AudioOutputPin("default", 0, AllSampleFormats),
            ];
        }

        public CueDelayFilter() : base(
            ConstKey, ConstDescription,
            ConstInputs, ConstOutputs,
            ConstSliceThreading, ConstTimeline, ConstCommands,
            OptionDefinitions)
        { }


        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;

        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// The cue option is bounded from 0 to long.MaxValue. The preroll and buffer options are
        /// keyed through nameof, so the lowercase property names are the option keys themselves.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new()
        {
            new OptionDefInt64("cue", "cue unix timestamp in microseconds", 0,
                ConstFlags1, 0, long.MaxValue),

            new OptionDefDuration(nameof(preroll), "preroll duration in seconds", 0, ConstFlags1),

            new OptionDefDuration(nameof(buffer), "buffer duration in seconds", 0, ConstFlags1),
        };

        /// <summary>
        /// The property is named Cue, but it uses the literal key "cue" to match the definition
        /// above.
        /// </summary>
        [Description("Cue unix timestamp in microseconds"), DefaultValue(0)]
        public long? Cue
        {
            get => Options.Int64["cue"];
            set => Options.Int64["cue"] = value;
        }

        [Description("Preroll duration in seconds"), DefaultValue(0)]
        public TimeSpan? preroll
        {
            get => Options.Duration[nameof(preroll)];
            set => Options.Duration[nameof(preroll)] = value;
        }

        [Description("Buffer duration in seconds"), DefaultValue(0)]
        public TimeSpan? buffer
        {
            get => Options.Duration[nameof(buffer)];
            set => Options.Duration[nameof(buffer)] = value;
        }
    }
}
