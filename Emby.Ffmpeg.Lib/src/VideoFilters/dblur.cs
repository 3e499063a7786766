/*
 * Declares the "dblur" video filter with one default input pin, one default output pin and three
 * float or int options. Each option is surfaced as a nullable property over the base Options
 * store. Timeline support is on, while slice threading and commands are off.
 */
using Emby.Ffmpeg.Model.Features.Filters.DynamicAttributes;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class dblur : VideoFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        const string ConstKey = "dblur";
        const string ConstDescription = "Apply Directional Blur filter";
        static readonly InputPin[] ConstInputs = new InputPin[] { InputPin.Default };
        static readonly OutputPin[] ConstOutputs = new OutputPin[] { OutputPin.Default };
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = true;
        const bool ConstCommands = false;

        public dblur() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Angle is bounded to 0 through 360 with default 45, radius to 0 through 2147483647 with
        /// default 5, and planes to at least 1 with default 15. The DefaultValue attributes on the
        /// properties below repeat these defaults.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
            new OptionDef("angle", "Set angle", OptionTypes.Float, ConstFlags1, new OptionRange<float>(0f, 360f), 45f),
            new OptionDef("radius", "Set radius", OptionTypes.Float, ConstFlags1, new OptionRange<float>(0f, 2147483647f), 5f),
            new OptionDef("planes", "Set planes to filter", OptionTypes.Int, ConstFlags1, new OptionRange<int>(1, 2147483647), 15)
        );

        [DefaultValue(45)]
        [Description("Set angle")]
        public float? angle { get { return Options.Float["angle"]; } set { Options.Float["angle"] = value; } }

        [DefaultValue(5)]
        [Description("Set radius")]
        public float? radius { get { return Options.Float["radius"]; } set { Options.Float["radius"] = value; } }

        /// <summary>
        /// Uses the same Int slot lookup as the other integer options. The key string has to match
        /// the definition name exactly, or the property addresses a different entry.
        /// </summary>
        [DefaultValue(15)]
        [Description("Set planes to filter")]
        public int? planes { get { return Options.Int["planes"]; } set { Options.Int["planes"] = value; } }
    }
}
