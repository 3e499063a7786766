/*
 * Describes the tmedian filter, which picks a percentile value, the median by default, from pixels
 * across successive frames, with the options radius, planes and percentile. Typed properties read
 * and write the inherited Options store under the keys defined in the static constructor. That
 * constructor fills OptionDefinitions before the first instance passes it to VideoFilterBase.
 * Slice threading and timeline are on, and pins are empty.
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
    public sealed class tmedian : VideoFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = @"tmedian";
        private const string ConstDescription = @"Pick median pixels from successive frames";
        private static readonly InputPin[] ConstInputs = { };
        private static readonly OutputPin[] ConstOutputs = { };
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public tmedian() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #region Options
        public static OptionDefCollection OptionDefinitions { get; }

        [Description("Set median filter radius")]
        [DefaultValue(1)]
        public int? radius { get => Options.Int["radius"]; set => Options.Int["radius"] = value; }

        [Description("Set planes to filter")]
        [DefaultValue(15)]
        public int? planes { get => Options.Int["planes"]; set => Options.Int["planes"] = value; }

        [Description("Set percentile")]
        [DefaultValue(0.5)]
        public float? percentile { get => Options.Float["percentile"]; set => Options.Float["percentile"] = value; }

        static tmedian()
        {
            OptionDefCollection Options = new OptionDefCollection();

            // radius is bounded from 1 to 127 and defaults to 1.
            Options.Add(new OptionDefInt(@"radius", @"set median filter radius", 1, ConstFlags1, 1, 127));
            // planes ranges from 0 to 15 with default 15, which sets all four low bits and is the
            // largest value the range allows.
            Options.Add(new OptionDefInt(@"planes", @"set planes to filter", 15, ConstFlags1, 0, 15));
            // percentile is a float from 0 to 1. The default 0.5 sits at the middle of that range,
            // which matches the median named in the description.
            Options.Add(new OptionDefFloat(@"percentile", @"set percentile", 0.5f, ConstFlags1, 0, 1));

            OptionDefinitions = Options;
        }
        #endregion
    }
}
