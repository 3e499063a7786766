/*
 * Describes the tmidequalizer filter, which applies temporal midway equalization, with the options
 * radius, sigma and planes. Each property is a typed view over the inherited Options store, keyed
 * by the name registered in the static constructor. That constructor runs before the first
 * instance, so OptionDefinitions is ready for VideoFilterBase. Timeline support is on, slice
 * threading and commands are off, and pins are empty.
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
    public sealed class tmidequalizer : VideoFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = @"tmidequalizer";
        private const string ConstDescription = @"Apply Temporal Midway Equalization";
        private static readonly InputPin[] ConstInputs = { };
        private static readonly OutputPin[] ConstOutputs = { };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public tmidequalizer() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #region Options
        public static OptionDefCollection OptionDefinitions { get; }

        [Description("Set radius")]
        [DefaultValue(5)]
        public int? radius { get => Options.Int["radius"]; set => Options.Int["radius"] = value; }

        [Description("Set sigma")]
        [DefaultValue(0.5)]
        public float? sigma { get => Options.Float["sigma"]; set => Options.Float["sigma"] = value; }

        [Description("Set planes")]
        [DefaultValue(15)]
        public int? planes { get => Options.Int["planes"]; set => Options.Int["planes"] = value; }

        static tmidequalizer()
        {
            OptionDefCollection Options = new OptionDefCollection();

            // radius runs from 1 to 127 with default 5, the same bounds as in tmedian but a larger
            // default.
            Options.Add(new OptionDefInt(@"radius", @"set radius", 5, ConstFlags1, 1, 127));
            // sigma has a lower bound of 0.1 rather than 0, so zero falls outside the declared
            // range. The default is 0.5 and the upper bound is 10.
            Options.Add(new OptionDefFloat(@"sigma", @"set sigma", 0.5f, ConstFlags1, 0.1f, 10));
            // planes runs from 0 to 15 with default 15, which sets all four low bits.
            Options.Add(new OptionDefInt(@"planes", @"set planes", 15, ConstFlags1, 0, 15));

            OptionDefinitions = Options;
        }
        #endregion
    }
}
