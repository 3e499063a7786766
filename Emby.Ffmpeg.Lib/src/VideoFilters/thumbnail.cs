/*
 * Describes the thumbnail video filter to the filter model: its key, its description, empty input
 * and output pin arrays, timeline support without slice threading or commands, and one integer
 * option n. The static constructor builds the shared OptionDefinitions before any instance exists,
 * and every instance passes that same collection to the VideoFilterBase constructor. The n
 * property then reads and writes its value under the same key through the inherited Options store.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class thumbnail : VideoFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = @"thumbnail";
        private const string ConstDescription = @"Select the most representative frame in a given sequence of consecutive frames";
        private static readonly InputPin[] ConstInputs = { };
        private static readonly OutputPin[] ConstOutputs = { };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public thumbnail() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #region Options
        public static OptionDefCollection OptionDefinitions { get; }

        static thumbnail()
        {
            OptionDefCollection Options = new OptionDefCollection();

            // Declares n with default 100 and a range of 2 to int.MaxValue, so a batch holds at
            // least two frames.
            Options.Add(new OptionDefInt(@"n", @"set the frames batch size", 100, ConstFlags1, 2, int.MaxValue));

            OptionDefinitions = Options;
        }

        [Description("Set the frames batch size")]
        [DefaultValue(100)]
        public int? n { get => Options.Int["n"]; set => Options.Int["n"] = value; }
        #endregion
    }
}
