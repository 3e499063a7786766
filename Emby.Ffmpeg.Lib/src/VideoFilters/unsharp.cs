/*
 * Describes the ffmpeg unsharp video filter as a typed object. The class hands its fixed name,
 * description, empty pin arrays, three capability flags and the static option table to
 * VideoFilterBase. Each public property then reads or writes one entry of the inherited Options
 * store, using the same string key as its table entry. The table holds eighteen options: a matrix
 * width, a matrix height and a strength for each of the luma, chroma and alpha planes, each
 * defined twice under a long and a short name.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;
    using MediaBrowser.Model.Entities;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// The class has no instance fields of its own. Every configured value lives in the inherited
    /// Options store and is reached only through the typed properties below.
    /// </summary>
    [Serializable]
    public sealed class unsharp : VideoFilterBase
    {
        // Flags
        // - AV_OPT_FLAG_VIDEO_PARAM
        // - AV_OPT_FLAG_FILTERING_PARAM
        private const AvOptionFlags ConstFlags1 =
            AvOptionFlags.VideoParam |
            AvOptionFlags.Filtering;

        // Overrides AVFilter
        // - Name: unsharp
        // - Description: Sharpen or blur the input video
        // - Inputs:
        //   - default (V->V) (dynamic)
        // - Outputs:
        //   - default (V->V) (dynamic)
        // - Slice threading: Yes
        // - Timeline support: Yes
        private const string ConstKey = "unsharp";
        private const string ConstDescription = "Sharpen or blur the input video";

        /// <summary>
        /// No input pins are declared, so the base receives an empty array and this filter lists no
        /// pixel formats. The empty output array below matches it. By contrast, unsharp_opencl
        /// fills both arrays with its accepted formats.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
        };

        private static readonly OutputPin[] ConstOutputs =
        {
        };

        /// <summary>
        /// These three bools reach the base constructor positionally, in the order slice threading,
        /// timeline, commands. Swapping two arguments would still compile but would misdescribe the
        /// filter.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// C# runs static initializers before any instance constructor. OptionDefinitions and the
        /// pin arrays are therefore already built when they are passed to the base.
        /// </summary>
        public unsharp()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Each entry gives a name, description, default, flags, and then the lower and upper
        /// bound. Sizes are integers from 0 to 0xff, which is 255. Strengths are floats from -2 to
        /// 5. Each default is repeated in the DefaultValue attribute of the matching property, so
        /// keep the two equal when changing either.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefInt("luma_msize_x", "Set luma matrix horizontal size", 5, ConstFlags1, 0, 0xff),
                new OptionDefInt("lx", "Set luma matrix horizontal size", 5, ConstFlags1, 0, 0xff),
                new OptionDefInt("luma_msize_y", "Set luma matrix vertical size", 5, ConstFlags1, 0, 0xff),
                new OptionDefInt("ly", "Set luma matrix vertical size", 5, ConstFlags1, 0, 0xff),
                new OptionDefFloat("luma_amount", "Set luma effect strength", 1, ConstFlags1, -2, 5),
                new OptionDefFloat("la", "Set luma effect strength", 1, ConstFlags1, -2, 5),
                new OptionDefInt("chroma_msize_x", "Set chroma matrix horizontal size", 5, ConstFlags1, 0, 0xff),
                new OptionDefInt("cx", "Set chroma matrix horizontal size", 5, ConstFlags1, 0, 0xff),
                new OptionDefInt("chroma_msize_y", "Set chroma matrix vertical size", 5, ConstFlags1, 0, 0xff),
                new OptionDefInt("cy", "Set chroma matrix vertical size", 5, ConstFlags1, 0, 0xff),
                new OptionDefFloat("chroma_amount", "Set chroma effect strength", 0, ConstFlags1, -2, 5),
                new OptionDefFloat("ca", "Set chroma effect strength", 0, ConstFlags1, -2, 5),
                new OptionDefInt("alpha_msize_x", "Set alpha matrix horizontal size", 5, ConstFlags1, 0, 0xff),
                new OptionDefInt("ax", "Set alpha matrix horizontal size", 5, ConstFlags1, 0, 0xff),
                new OptionDefInt("alpha_msize_y", "Set alpha matrix vertical size", 5, ConstFlags1, 0, 0xff),
                new OptionDefInt("ay", "Set alpha matrix vertical size", 5, ConstFlags1, 0, 0xff),
                new OptionDefFloat("alpha_amount", "Set alpha effect strength", 0, ConstFlags1, -2, 5),
                new OptionDefFloat("aa", "Set alpha effect strength", 0, ConstFlags1, -2, 5),
            };

        /// <summary>
        /// The getter and the setter must use the same key, and that key must be the table's entry
        /// name. Otherwise the property would read or write a different option from the one
        /// declared.
        /// </summary>
        [Description("Set luma matrix horizontal size")]
        [DefaultValue(5)]
        public int? luma_msize_x
        {
            get => Options.Int["luma_msize_x"];
            set => Options.Int["luma_msize_x"] = value;
        }

        /// <summary>
        /// Short aliases such as lx are separate entries with their own key. A value set through lx
        /// is stored under "lx" and leaves luma_msize_x untouched in this object, and the reverse
        /// also holds.
        /// </summary>
        [Description("Set luma matrix horizontal size")]
        [DefaultValue(5)]
        public int? lx
        {
            get => Options.Int["lx"];
            set => Options.Int["lx"] = value;
        }

        [Description("Set luma matrix vertical size")]
        [DefaultValue(5)]
        public int? luma_msize_y
        {
            get => Options.Int["luma_msize_y"];
            set => Options.Int["luma_msize_y"] = value;
        }

        [Description("Set luma matrix vertical size")]
        [DefaultValue(5)]
        public int? ly
        {
            get => Options.Int["ly"];
            set => Options.Int["ly"] = value;
        }

        /// <summary>
        /// This is a float option, so it uses Options.Float rather than Options.Int. The table
        /// allows values from -2 to 5, and the default is 1.
        /// </summary>
        [Description("Set luma effect strength")]
        [DefaultValue(1)]
        public float? luma_amount
        {
            get => Options.Float["luma_amount"];
            set => Options.Float["luma_amount"] = value;
        }

        [Description("Set luma effect strength")]
        [DefaultValue(1)]
        public float? la
        {
            get => Options.Float["la"];
            set => Options.Float["la"] = value;
        }

        [Description("Set chroma matrix horizontal size")]
        [DefaultValue(5)]
        public int? chroma_msize_x
        {
            get => Options.Int["chroma_msize_x"];
            set => Options.Int["chroma_msize_x"] = value;
        }

        [Description("Set chroma matrix horizontal size")]
        [DefaultValue(5)]
        public int? cx
        {
            get => Options.Int["cx"];
            set => Options.Int["cx"] = value;
        }

        [Description("Set chroma matrix vertical size")]
        [DefaultValue(5)]
        public int? chroma_msize_y
        {
            get => Options.Int["chroma_msize_y"];
            set => Options.Int["chroma_msize_y"] = value;
        }

        [Description("Set chroma matrix vertical size")]
        [DefaultValue(5)]
        public int? cy
        {
            get => Options.Int["cy"];
            set => Options.Int["cy"] = value;
        }

        /// <summary>
        /// Chroma strength defaults to 0, unlike luma strength, which defaults to 1. The table and
        /// the attribute both state this.
        /// </summary>
        [Description("Set chroma effect strength")]
        [DefaultValue(0)]
        public float? chroma_amount
        {
            get => Options.Float["chroma_amount"];
            set => Options.Float["chroma_amount"] = value;
        }

        [Description("Set chroma effect strength")]
        [DefaultValue(0)]
        public float? ca
        {
            get => Options.Float["ca"];
            set => Options.Float["ca"] = value;
        }

        /// <summary>
        /// The alpha options repeat the luma and chroma pattern: integer sizes from 0 to 255 with a
        /// default of 5, and a float strength defaulting to 0.
        /// </summary>
        [Description("Set alpha matrix horizontal size")]
        [DefaultValue(5)]
        public int? alpha_msize_x
        {
            get => Options.Int["alpha_msize_x"];
            set => Options.Int["alpha_msize_x"] = value;
        }

        [Description("Set alpha matrix horizontal size")]
        [DefaultValue(5)]
        public int? ax
        {
            get => Options.Int["ax"];
            set => Options.Int["ax"] = value;
        }

        [Description("Set alpha matrix vertical size")]
        [DefaultValue(5)]
        public int? alpha_msize_y
        {
            get => Options.Int["alpha_msize_y"];
            set => Options.Int["alpha_msize_y"] = value;
        }

        [Description("Set alpha matrix vertical size")]
        [DefaultValue(5)]
        public int? ay
        {
            get => Options.Int["ay"];
            set => Options.Int["ay"] = value;
        }

        [Description("Set alpha effect strength")]
        [DefaultValue(0)]
        public float? alpha_amount
        {
            get => Options.Float["alpha_amount"];
            set => Options.Float["alpha_amount"] = value;
        }

        /// <summary>
        /// This short alias for alpha_amount is stored under "aa", independently of the long name.
        /// </summary>
        [Description("Set alpha effect strength")]
        [DefaultValue(0)]
        public float? aa
        {
            get => Options.Float["aa"];
            set => Options.Float["aa"] = value;
        }
    }
}
