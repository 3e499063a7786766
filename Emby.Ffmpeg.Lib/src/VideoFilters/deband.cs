/*
 * Declares the "deband" video filter with one input and one output pin, slice threading and
 * timeline on, and eight option definitions. Four per-plane float thresholds are followed by
 * range, direction, blur and coupling. Each of those last four has a short name and a matching
 * pair of properties. The long-name and short-name properties read and write separate keys in the
 * same typed store, so a value set through one key is read back through that same key.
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
    public sealed class deband : VideoFilterBase
    {
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        const string ConstKey = "deband";
        const string ConstDescription = "Debands video";
        static readonly InputPin[] ConstInputs = new InputPin[] { InputPin.Default };
        static readonly OutputPin[] ConstOutputs = new OutputPin[] { OutputPin.Default };
        const bool ConstSliceThreading = true;
        const bool ConstTimeline = true;
        const bool ConstCommands = false;

        public deband() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Each threshold is bounded to 0 through 0.5 with default 0.02. Range allows 0 through
        /// 2147483647 with default 16, and direction defaults to the top of its 0 to 6.28319 range.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
            new OptionDef("1thr", "Set 1st plane threshold", OptionTypes.Float, ConstFlags1, new OptionRange<float>(0f, 0.5f), 0.02f),
            new OptionDef("2thr", "Set 2nd plane threshold", OptionTypes.Float, ConstFlags1, new OptionRange<float>(0f, 0.5f), 0.02f),
            new OptionDef("3thr", "Set 3rd plane threshold", OptionTypes.Float, ConstFlags1, new OptionRange<float>(0f, 0.5f), 0.02f),
            new OptionDef("4thr", "Set 4th plane threshold", OptionTypes.Float, ConstFlags1, new OptionRange<float>(0f, 0.5f), 0.02f),
            new OptionDef("range", "Set range", OptionTypes.Int, ConstFlags1, new OptionRange<int>(0, 2147483647), 16, "r"),
            new OptionDef("direction", "Set direction", OptionTypes.Float, ConstFlags1, new OptionRange<float>(0f, 6.28319f), 6.28319f, "d"),
            new OptionDef("blur", "Set blur", OptionTypes.Bool, ConstFlags1, true, "b"),
            new OptionDef("coupling", "Set plane coupling", OptionTypes.Bool, ConstFlags1, false, "c")
        );

        /// <summary>
        /// C# identifiers cannot start with a digit, so the property gets a leading underscore
        /// while the key string keeps the option name "1thr". The other three threshold properties
        /// follow the same pattern.
        /// </summary>
        [DefaultValue(0.02)]
        [Description("Set 1st plane threshold")]
        public float? _1thr { get { return Options.Float["1thr"]; } set { Options.Float["1thr"] = value; } }

        [DefaultValue(0.02)]
        [Description("Set 2nd plane threshold")]
        public float? _2thr { get { return Options.Float["2thr"]; } set { Options.Float["2thr"] = value; } }

        [DefaultValue(0.02)]
        [Description("Set 3rd plane threshold")]
        public float? _3thr { get { return Options.Float["3thr"]; } set { Options.Float["3thr"] = value; } }

        [DefaultValue(0.02)]
        [Description("Set 4th plane threshold")]
        public float? _4thr { get { return Options.Float["4thr"]; } set { Options.Float["4thr"] = value; } }

        [DefaultValue(16)]
        [Description("Set range")]
        public int? range { get { return Options.Int["range"]; } set { Options.Int["range"] = value; } }

        /// <summary>
        /// Short-name twin of range with the same default of 16; it addresses the "r" key.
        /// </summary>
        [DefaultValue(16)]
        [Description("Set range")]
        public int? r { get { return Options.Int["r"]; } set { Options.Int["r"] = value; } }

        [DefaultValue(6.28319)]
        [Description("Set direction")]
        public float? direction { get { return Options.Float["direction"]; } set { Options.Float["direction"] = value; } }

        [DefaultValue(6.28319)]
        [Description("Set direction")]
        public float? d { get { return Options.Float["d"]; } set { Options.Float["d"] = value; } }

        /// <summary>
        /// Blur and its twin b both default to true in their attributes, which matches the
        /// definition's default.
        /// </summary>
        [DefaultValue(true)]
        [Description("Set blur")]
        public bool? blur { get { return Options.Bool["blur"]; } set { Options.Bool["blur"] = value; } }

        [DefaultValue(true)]
        [Description("Set blur")]
        public bool? b { get { return Options.Bool["b"]; } set { Options.Bool["b"] = value; } }

        /// <summary>
        /// Coupling defaults to false here and in the definition; c is its short-name twin.
        /// </summary>
        [DefaultValue(false)]
        [Description("Set plane coupling")]
        public bool? coupling { get { return Options.Bool["coupling"]; } set { Options.Bool["coupling"] = value; } }

        [DefaultValue(false)]
        [Description("Set plane coupling")]
        public bool? c { get { return Options.Bool["c"]; } set { Options.Bool["c"] = value; } }
    }
}
