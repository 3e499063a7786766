/*
 * Declares the "dctdnoiz" video filter with one input and one output pin; slice threading and
 * timeline are on and commands are off. Its four definitions are exposed through typed properties.
 * "sigma" and "expr" are each paired with a short-name property, "s" and "e", and each short-name
 * property addresses its own key in the same typed store.
 */
using Emby.Ffmpeg.Model.Features.Filters.DynamicAttributes;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class dctdnoiz : VideoFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        const string ConstKey = "dctdnoiz";
        const string ConstDescription = "Denoise frames using 2D DCT";
        static readonly InputPin[] ConstInputs = new InputPin[] { InputPin.Default };
        static readonly OutputPin[] ConstOutputs = new OutputPin[] { OutputPin.Default };
        const bool ConstSliceThreading = true;
        const bool ConstTimeline = true;
        const bool ConstCommands = false;

        public dctdnoiz() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Overlap allows -1 through 15 and defaults to -1, the bottom of its range. n is limited
        /// to 3 or 4 and carries "bsize" as an extra name argument. expr has no range and no
        /// default in its definition.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
            new OptionDef("sigma", "Set noise sigma constant", OptionTypes.Float, ConstFlags1, new OptionRange<float>(0f, 999f), 0f, "s"),
            new OptionDef("overlap", "Set number of block overlapping pixels", OptionTypes.Int, ConstFlags1, new OptionRange<int>(-1, 15), -1),
            new OptionDef("expr", "Set coefficient factor expression", OptionTypes.String, ConstFlags1, "e"),
            new OptionDef("n", "Set the block size, expressed in bits", OptionTypes.Int, ConstFlags1, new OptionRange<int>(3, 4), 3, "bsize")
        );

        [DefaultValue(0)]
        [Description("Set noise sigma constant")]
        public float? sigma { get { return Options.Float["sigma"]; } set { Options.Float["sigma"] = value; } }

        [DefaultValue(0)]
        [Description("Set noise sigma constant")]
        public float? s { get { return Options.Float["s"]; } set { Options.Float["s"] = value; } }

        [DefaultValue(-1)]
        [Description("Set number of block overlapping pixels")]
        public int? overlap { get { return Options.Int["overlap"]; } set { Options.Int["overlap"] = value; } }

        /// <summary>
        /// String options carry no DefaultValue attribute, unlike the nullable value-type
        /// properties. The setter forwards whatever string it is given, null included, without
        /// checking it.
        /// </summary>
        [Description("Set coefficient factor expression")]
        public string expr { get { return Options.String["expr"]; } set { Options.String["expr"] = value; } }

        [Description("Set coefficient factor expression")]
        public string e { get { return Options.String["e"]; } set { Options.String["e"] = value; } }

        /// <summary>
        /// Named n to match the definition key. The block size is given in bits, and 3 and 4 are
        /// the only values inside the defined range.
        /// </summary>
        [DefaultValue(3)]
        [Description("Set the block size, expressed in bits")]
        public int? n { get { return Options.Int["n"]; } set { Options.Int["n"] = value; } }
    }
}
