/*
 * Declares the "deblock" video filter with one input and one output pin; timeline support is on,
 * and slice threading and commands are off. Its seven options cover the filter type, block size,
 * four detection thresholds and a plane selection. Each is exposed as a nullable property over the
 * Int or Float slot of the base Options store, and the filter type is converted to and from a
 * nested enum.
 */
using Emby.Ffmpeg.Model.Features.Filters.DynamicAttributes;
using Emby.Ffmpeg.Model.Options.Data;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using System;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class deblock : VideoFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        const string ConstKey = "deblock";
        const string ConstDescription = "Deblock video";
        static readonly InputPin[] ConstInputs = new InputPin[] { InputPin.Default };
        static readonly OutputPin[] ConstOutputs = new OutputPin[] { OutputPin.Default };
        const bool ConstSliceThreading = false;
        const bool ConstTimeline = true;
        const bool ConstCommands = false;

        public deblock() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// The filter type defaults to strong. Block is bounded to 4 through 512 with default 8,
        /// the four thresholds to 0 through 1, and planes to at least 1 with default 15.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
            new OptionDef("filter", "Set type of filter", OptionTypes.Int, ConstFlags1, filterEnum.strong),
            new OptionDef("block", "Set size of block", OptionTypes.Int, ConstFlags1, new OptionRange<int>(4, 512), 8),
            new OptionDef("alpha", "Set 1st detection threshold", OptionTypes.Float, ConstFlags1, new OptionRange<float>(0f, 1f), 0.098f),
            new OptionDef("beta", "Set 2nd detection threshold", OptionTypes.Float, ConstFlags1, new OptionRange<float>(0f, 1f), 0.05f),
            new OptionDef("gamma", "Set 3rd detection threshold", OptionTypes.Float, ConstFlags1, new OptionRange<float>(0f, 1f), 0.05f),
            new OptionDef("delta", "Set 4th detection threshold", OptionTypes.Float, ConstFlags1, new OptionRange<float>(0f, 1f), 0.05f),
            new OptionDef("planes", "Set planes to filter", OptionTypes.Int, ConstFlags1, new OptionRange<int>(1, 2147483647), 15)
        );

        /// <summary>
        /// DefaultValue 1 is the integer for strong, the second member of filterEnum. Setting weak
        /// stores 0, and reading an unset null value returns null.
        /// </summary>
        [DefaultValue(1)]
        [Description("Set type of filter")]
        public filterEnum? filter { get { return (filterEnum?)Options.Int["filter"]; } set { Options.Int["filter"] = (int?)value; } }

        [DefaultValue(8)]
        [Description("Set size of block")]
        public int? block { get { return Options.Int["block"]; } set { Options.Int["block"] = value; } }

        /// <summary>
        /// Only alpha defaults to 0.098; beta, gamma and delta default to 0.05.
        /// </summary>
        [DefaultValue(0.098)]
        [Description("Set 1st detection threshold")]
        public float? alpha { get { return Options.Float["alpha"]; } set { Options.Float["alpha"] = value; } }

        [DefaultValue(0.05)]
        [Description("Set 2nd detection threshold")]
        public float? beta { get { return Options.Float["beta"]; } set { Options.Float["beta"] = value; } }

        [DefaultValue(0.05)]
        [Description("Set 3rd detection threshold")]
        public float? gamma { get { return Options.Float["gamma"]; } set { Options.Float["gamma"] = value; } }

        [DefaultValue(0.05)]
        [Description("Set 4th detection threshold")]
        public float? delta { get { return Options.Float["delta"]; } set { Options.Float["delta"] = value; } }

        [DefaultValue(15)]
        [Description("Set planes to filter")]
        public int? planes { get { return Options.Int["planes"]; } set { Options.Int["planes"] = value; } }

        /// <summary>
        /// Member order sets the stored integers: weak is 0 and strong is 1. Reordering the members
        /// would change what existing option values mean.
        /// </summary>
        public enum filterEnum
        {
            [Description("The weak value")]
            weak,
            [Description("The strong value")]
            strong
        }
    }
}
