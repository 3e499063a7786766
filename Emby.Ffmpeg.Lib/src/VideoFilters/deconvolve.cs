/*
 * Describes the "deconvolve" filter, which takes a main and an impulse video stream and yields one
 * output, and maps its three options onto typed properties over the base Options store. Its input
 * pins are created with their own names and with indices 0 and 1, unlike the single-pin filters
 * that reuse InputPin.Default.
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
    /// <summary>
    /// Deconvolution filter declared with two input pins and one output pin. Slice threading is on,
    /// while timeline and commands are off.
    /// </summary>
    [Serializable]
    public sealed class deconvolve : VideoFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        const string ConstKey = "deconvolve";
        const string ConstDescription = "Deconvolve first video stream with second video stream";
        /// <summary>
        /// Pin order matters: "main" is index 0 and "impulse" is index 1, the same order as the two
        /// streams in ConstDescription.
        /// </summary>
        static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("main", 0), new VideoInputPin("impulse", 1) };
        static readonly OutputPin[] ConstOutputs = new OutputPin[] { OutputPin.Default };
        const bool ConstSliceThreading = true;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;

        public deconvolve() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Planes defaults to 7 and impulse to all. Noise is bounded to 1e-07 through 0.501 and
        /// defaults to its lower bound, so zero is outside the allowed range.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
            new OptionDef("planes", "Set planes to deconvolve", OptionTypes.Int, ConstFlags1, new OptionRange<int>(1, 2147483647), 7),
            new OptionDef("impulse", "When to process impulses", OptionTypes.Int, ConstFlags1, impulseEnum.all),
            new OptionDef("noise", "Set noise", OptionTypes.Float, ConstFlags1, new OptionRange<float>(1e-07f, 0.501f), 1e-07f)
        );

        [DefaultValue(7)]
        [Description("Set planes to deconvolve")]
        public int? planes { get { return Options.Int["planes"]; } set { Options.Int["planes"] = value; } }

        /// <summary>
        /// The option and the second input pin share the name "impulse" but are separate things.
        /// DefaultValue 1 matches the all member.
        /// </summary>
        [DefaultValue(1)]
        [Description("When to process impulses")]
        public impulseEnum? impulse { get { return (impulseEnum?)Options.Int["impulse"]; } set { Options.Int["impulse"] = (int?)value; } }

        [DefaultValue(1E-07)]
        [Description("Set noise")]
        public float? noise { get { return Options.Float["noise"]; } set { Options.Float["noise"] = value; } }

        /// <summary>
        /// first is stored as 0 and all as 1.
        /// </summary>
        public enum impulseEnum
        {
            [Description("Process only first impulse, ignore rest")]
            first,
            [Description("Process all impulses")]
            all
        }
    }
}
