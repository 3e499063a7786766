/*
 * Describes the supertonemap filter: one nv12 input pin and one nv12 output pin, slice threading
 * set to true, and four tonemapping options passed to the base constructor. The tonemap option is
 * stored as an int and exposed through tonemapEnum. The param, desat and peak options are doubles,
 * read and written through Options.Double by key.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class supertonemap : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;
        private const String ConstKey = "supertonemap";
        private const String ConstDescription = "Fast conversion to/from different dynamic ranges";
        /// <summary>
        /// Media.Model.Enums is written out in full because this file has no using for that
        /// namespace; the name resolves against the enclosing Emby namespace.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, new Media.Model.Enums.ColorFormats[] { Media.Model.Enums.ColorFormats.nv12 }) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, new Media.Model.Enums.ColorFormats[] { Media.Model.Enums.ColorFormats.nv12 }) };
        private const Boolean ConstSliceThreading = true;
        private const Boolean ConstTimeline = false;
        private const Boolean ConstCommands = false;
        public supertonemap()
            : base("supertonemap", "Fast conversion to/from different dynamic ranges", ConstInputs, ConstOutputs, true, false, false, OptionDefinitions)
        {
        }
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            new OptionDefEnum("tonemap", "Tonemap algorithm selection", 7, AvOptionFlags.Filtering | AvOptionFlags.VideoParam, type: typeof(tonemapEnum)),
            new OptionDefDouble("param", "Tonemap parameter", null, AvOptionFlags.Filtering | AvOptionFlags.VideoParam),
            new OptionDefDouble("desat", "Desaturation strength", 2, AvOptionFlags.Filtering | AvOptionFlags.VideoParam, 0, 10),
            new OptionDefDouble("peak", "Signal peak override", 0, AvOptionFlags.Filtering | AvOptionFlags.VideoParam, 0, 1000),
        };
        [Description("Tonemap algorithm selection")]
        [DefaultValue(7)]
        public tonemapEnum? tonemap { get => (tonemapEnum?)Options.Int["tonemap"]; set => Options.Int["tonemap"] = (int?)value; }
        /// <summary>
        /// Has no default attribute, which matches the null default in its definition.
        /// </summary>
        [Description("Tonemap parameter")]
        public double? param { get => Options.Double["param"]; set => Options.Double["param"] = value; }
        [Description("Desaturation strength")]
        [DefaultValue(2)]
        public double? desat { get => Options.Double["desat"]; set => Options.Double["desat"] = value; }
        [Description("Signal peak override")]
        [DefaultValue(0)]
        public double? Peak { get => Options.Double["peak"]; set => Options.Double["peak"] = value; }
        /// <summary>
        /// Values 0 through 7 must stay in step with the ints stored in the tonemap option, because
        /// the property converts by number, not by name.
        /// </summary>
        public enum tonemapEnum
        {
            [Description("The none value")]
            none = 0,
            [Description("The linear value")]
            linear = 1,
            [Description("The gamma value")]
            gamma = 2,
            [Description("The clip value")]
            clip = 3,
            [Description("The reinhard value")]
            reinhard = 4,
            [Description("The hable value")]
            hable = 5,
            [Description("The mobius value")]
            mobius = 6,
            [Description("The bt2390 value")]
            bt2390 = 7,
        }
    }
}
