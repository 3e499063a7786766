/*
 * Describes the ffmpeg crystalizer audio filter to AudioFilterBase, passing its key, description
 * and capability flags, with slice threading enabled unlike the other filters here. Its two
 * options are reached through short ffmpeg names: Intensity reads and writes the float option i,
 * and Clipping the boolean option c, both through the base Options store.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class crystalizer : AudioFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        private const string ConstKey = "crystalizer";
        private const string ConstDescription = "Simple audio noise sharpening filter";

        private static readonly InputPin[] ConstInputs;

        private static readonly OutputPin[] ConstOutputs;

        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public crystalizer() : base(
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

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// The property name differs from the option key, so lookups in Options must use "i", not
        /// "Intensity".
        /// </summary>
        [Description("Set intensity")]
        [DefaultValue(2)]
        public float? Intensity { get => Options.Float["i"]; set => Options.Float["i"] = value; }

        [Description("Enable clipping")]
        [DefaultValue(true)]
        public bool? Clipping { get => Options.Bool["c"]; set => Options.Bool["c"] = value; }
    }
}
