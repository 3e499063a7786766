/*
 * Describes the "smartblur" video filter, which has one input pin and one output pin, both using
 * yuyv422. Timeline support is on, while slice threading and runtime commands are off. Each of the
 * six settings has a long name and a short alias. These are registered as separate table entries
 * with the same default and range, and each one gets its own property. The two keys of a pair are
 * stored independently, so writing "lr" leaves "luma_radius" untouched.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class smartblur : Ffmpeg.Model.Features.Filters.VideoFilterBase
    {
        /// <summary>
        /// All twelve definitions share these flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering |  AvOptionFlags.VideoParam;
        private const string ConstKey = "smartblur";
        private const string ConstDescription = "Blur the input video without impacting the outlines";
        private static readonly InputPin[] ConstInputs = {new VideoInputPin("default", 0, ColorFormats.yuyv422)};
        private static readonly OutputPin[] ConstOutputs = {new VideoOutputPin("default", 0, ColorFormats.yuyv422)};
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Timeline support is the only capability switch turned on for this filter.
        /// </summary>
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public smartblur() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }


        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefFloat("luma_radius", "Set luma radius", 1, ConstFlags1, 0.1F, 5),
            new OptionDefFloat("lr", "Set luma radius", 1, ConstFlags1, 0.1F, 5),
            new OptionDefFloat("luma_strength", "Set luma strength", 1, ConstFlags1, -1, 1),
            new OptionDefFloat("ls", "Set luma strength", 1, ConstFlags1, -1, 1),
            new OptionDefInt("luma_threshold", "Set luma threshold", 0, ConstFlags1, -30, 30),
            new OptionDefInt("lt", "Set luma threshold", 0, ConstFlags1, -30, 30),
            new OptionDefFloat("chroma_radius", "Set chroma radius", -0.9F, ConstFlags1, -0.9F, 5),
            new OptionDefFloat("cr", "Set chroma radius", -0.9F, ConstFlags1, -0.9F, 5),
            new OptionDefFloat("chroma_strength", "Set chroma strength", -2, ConstFlags1, -2, 1),
            new OptionDefFloat("cs", "Set chroma strength", -2, ConstFlags1, -2, 1),
            new OptionDefInt("chroma_threshold", "Set chroma threshold", -31, ConstFlags1, -31, 30),
            new OptionDefInt("ct", "Set chroma threshold", -31, ConstFlags1, -31, 30)
        };


        [Description("Set luma radius")]
        [DefaultValue(1)]
        public float? luma_radius { get => Options.Float["luma_radius"]; set => Options.Float["luma_radius"] = value; }


        [Description("Set luma radius")]
        [DefaultValue(1)]
        public float? LumaRadiusAlias { get => Options.Float["lr"]; set => Options.Float["lr"] = value; }


        [Description("Set luma strength")]
        [DefaultValue(1)]
        public float? luma_strength { get => Options.Float["luma_strength"]; set => Options.Float["luma_strength"] = value; }


        [Description("Set luma strength")]
        [DefaultValue(1)]
        public float? LumaStrengthAlias { get => Options.Float["ls"]; set => Options.Float["ls"] = value; }


        [Description("Set luma threshold")]
        [DefaultValue(0)]
        public int? luma_threshold { get => Options.Int["luma_threshold"]; set => Options.Int["luma_threshold"] = value; }


        [Description("Set luma threshold")]
        [DefaultValue(0)]
        public int? LumaThresholdAlias { get => Options.Int["lt"]; set => Options.Int["lt"] = value; }


        [Description("Set chroma radius")]
        [DefaultValue(-0.9)]
        public float? chroma_radius { get => Options.Float["chroma_radius"]; set => Options.Float["chroma_radius"] = value; }


        [Description("Set chroma radius")]
        [DefaultValue(-0.9)]
        public float? ChromaRadiusAlias { get => Options.Float["cr"]; set => Options.Float["cr"] = value; }


        [Description("Set chroma strength")]
        [DefaultValue(-2)]
        public float? chroma_strength { get => Options.Float["chroma_strength"]; set => Options.Float["chroma_strength"] = value; }


        [Description("Set chroma strength")]
        [DefaultValue(-2)]
        public float? ChromaStrengthAlias { get => Options.Float["cs"]; set => Options.Float["cs"] = value; }


        [Description("Set chroma threshold")]
        [DefaultValue(-31)]
        public int? chroma_threshold { get => Options.Int["chroma_threshold"]; set => Options.Int["chroma_threshold"] = value; }


        [Description("Set chroma threshold")]
        [DefaultValue(-31)]
        public int? ChromaThresholdAlias { get => Options.Int["ct"]; set => Options.Int["ct"] = value; }
    }
}
