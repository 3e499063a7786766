/*
 * Declares the "dedot" video filter with one input and one output pin, slice threading and
 * timeline on, a flags-typed mode and four float thresholds. The mode property converts between
 * the nested mEnum and the string held in the Flags slot through FlagsConverter. The thresholds
 * are plain reads and writes of the Float slot.
 */
using Emby.Ffmpeg.Model.Features.Filters.DynamicAttributes;
using Emby.Ffmpeg.Common;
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
    public sealed class dedot : VideoFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        const string ConstKey = "dedot";
        const string ConstDescription = "Reduce cross-luminance and cross-color";
        static readonly InputPin[] ConstInputs = new InputPin[] { InputPin.Default };
        static readonly OutputPin[] ConstOutputs = new OutputPin[] { OutputPin.Default };
        const bool ConstSliceThreading = true;
        const bool ConstTimeline = true;
        const bool ConstCommands = false;

        public dedot() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// The mode definition defaults to the string "none". The four thresholds are bounded to 0
        /// through 1 and pass noNegative as true; lt and tl default to 0.079, tc to 0.058 and ct to
        /// 0.019.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
            new OptionDef("m", "Set filtering mode", OptionTypes.Flags, ConstFlags1, "none"),
            new OptionDef("lt", "Set spatial luma threshold", OptionTypes.Float, ConstFlags1, new OptionRange<float>(0f, 1f), 0.079f, noNegative:true),
            new OptionDef("tl", "Set tolerance for temporal luma", OptionTypes.Float, ConstFlags1, new OptionRange<float>(0f, 1f), 0.079f, noNegative:true),
            new OptionDef("tc", "Set tolerance for chroma temporal variation", OptionTypes.Float, ConstFlags1, new OptionRange<float>(0f, 1f), 0.058f, noNegative:true),
            new OptionDef("ct", "Set temporal chroma threshold", OptionTypes.Float, ConstFlags1, new OptionRange<float>(0f, 1f), 0.019f, noNegative:true)
        );

        /// <summary>
        /// Reading parses the stored string into mEnum, and writing turns the enum back into a
        /// string. Setting dotcrawl | rainbows passes the value 1 | 2 = 3 to ToFlagsString, and the
        /// string it returns is what gets stored under "m".
        /// </summary>
        [DefaultValue(null)]
        [Description("Set filtering mode")]
        public mEnum? m { get { return FlagsConverter.ParseAsFlags<mEnum>(Options.Flags["m"]); } set { Options.Flags["m"] = FlagsConverter.ToFlagsString<mEnum>(value); } }

        [DefaultValue(0.079)]
        [Description("Set spatial luma threshold")]
        public float? lt { get { return Options.Float["lt"]; } set { Options.Float["lt"] = value; } }

        [DefaultValue(0.079)]
        [Description("Set tolerance for temporal luma")]
        public float? tl { get { return Options.Float["tl"]; } set { Options.Float["tl"] = value; } }

        [DefaultValue(0.058)]
        [Description("Set tolerance for chroma temporal variation")]
        public float? tc { get { return Options.Float["tc"]; } set { Options.Float["tc"] = value; } }

        [DefaultValue(0.019)]
        [Description("Set temporal chroma threshold")]
        public float? ct { get { return Options.Float["ct"]; } set { Options.Float["ct"] = value; } }

        /// <summary>
        /// Flags lets members combine bitwise. Each non-zero member has its own bit, and none is 0,
        /// the value when no bit is set.
        /// </summary>
        [Flags]
        public enum mEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("The dotcrawl value")]
            dotcrawl = 1,
            [Description("The rainbows value")]
            rainbows = 2
        }
    }
}
