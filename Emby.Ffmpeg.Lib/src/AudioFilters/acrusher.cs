/*
 * Describes the "acrusher" audio filter, which has one input and one output pin restricted to
 * double-precision samples. It declares eleven options with their defaults and ranges, and maps
 * each one onto a nullable typed property. Every property is a thin accessor over the inherited
 * Options store, keyed either by a string literal or by nameof of the property. Each key must
 * therefore equal the name given in OptionDefinitions. The timeline flag is the only capability
 * switched on.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class acrusher : AudioFilterBase
    {
        /// <summary>
        /// https://github.com/FFmpeg/FFmpeg/blob/n4.4/libavfilter/af_acrusher.c
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering |
                                                  AvOptionFlags.AudioParam;

        private const string ConstKey = "acrusher";
        private const string ConstDescription = "Reduce audio bit resolution";

        /// <summary>
        /// Both pins list only SampleFormats.DBL, so the filter can be linked only where the
        /// neighbouring pin accepts double samples.
        /// </summary>
        static acrusher()
        {
            ConstInputs = [
                new AudioInputPin("default", 0, new[] { SampleFormats.DBL })
            ];
            ConstOutputs = [
                new AudioOutputPin("default", 0, new[] { SampleFormats.DBL })
            ];
        }

        public acrusher() : base(
            ConstKey, ConstDescription,
            ConstInputs, ConstOutputs,
            ConstSliceThreading, ConstTimeline, ConstCommands,
            OptionDefinitions)
        { }

        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;

        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Timeline support is enabled here, while slice threading and runtime commands stay
        /// disabled. This differs from CueDelayFilter, where all three are off.
        /// </summary>
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Each entry gives a name, a description, a default and, for numeric options, a minimum
        /// and maximum. For example, bits defaults to 8 within 1 to 64, mix defaults to 0.5 within
        /// 0 to 1, and the mode enum allows only 0 or 1.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new()
        {
            new OptionDefDouble(nameof(level_in), "set level in", 1,
                ConstFlags1, 0.015625, 64),

            new OptionDefDouble(nameof(level_out), "set level out", 1,
                ConstFlags1, 0.015625, 64),

            new OptionDefDouble("bits", "set bit reduction", 8,
                ConstFlags1, 1, 64),

            new OptionDefDouble("mix", "set mix", 0.5,
                ConstFlags1, 0, 1),

            new OptionDefEnum("mode", "set mode", 0, ConstFlags1, 0, 1, null,
                new EnumValueCollection()
                {
                    { 0, "lin", "linear", ConstFlags1 },
                    { 1, "log", "logarithmic", ConstFlags1 },
                }),

            new OptionDefDouble("dc", "set DC", 1,
                ConstFlags1, 0.25, 4),

            new OptionDefDouble("aa", "set anti-aliasing", 0.5,
                ConstFlags1, 0, 1),

            new OptionDefDouble(nameof(samples), "set sample reduction", 1,
                ConstFlags1, 1, 250),

            new OptionDefBool("lfo", "enable LFO", false,
                "False", ConstFlags1),

            new OptionDefDouble(nameof(lforange), "set LFO depth", 20,
                ConstFlags1, 1, 250),

            new OptionDefDouble(nameof(lforate), "set LFO rate", 0.3,
                ConstFlags1, 0.01, 200),
        };

        /// <summary>
        /// nameof ties the option key to the property name, so renaming level_in changes the key
        /// and breaks the match with its definition.
        /// </summary>
        [Description("Set level in"), DefaultValue(1)]
        public double? level_in
        {
            get => Options.Double[nameof(level_in)];
            set => Options.Double[nameof(level_in)] = value;
        }

        [Description("Set level out"), DefaultValue(1)]
        public double? level_out
        {
            get => Options.Double[nameof(level_out)];
            set => Options.Double[nameof(level_out)] = value;
        }

        /// <summary>
        /// The friendly property name differs from its key, so the literal "bits" must stay equal
        /// to the definition name.
        /// </summary>
        [Description("Set bit reduction"), DefaultValue(8)]
        public double? BitReduction
        {
            get => Options.Double["bits"];
            set => Options.Double["bits"] = value;
        }

        [Description("Set mix"), DefaultValue(0.5)]
        public double? Mix
        {
            get => Options.Double["mix"];
            set => Options.Double["mix"] = value;
        }

        /// <summary>
        /// Member order sets the underlying values: Linear is 0 and log is 1. These match the "lin"
        /// and "log" entries of the mode enum definition, so the members must not be reordered.
        /// </summary>
        public enum modeEnum
        {
            [Description("Linear")]
            Linear,
            [Description("Logarithmic")]
            log
        }

        /// <summary>
        /// The enum is stored as an int. For example, a stored 1 casts to modeEnum.log, and a null
        /// value stays null in both directions.
        /// </summary>
        [Description("Set mode"), DefaultValue(0)]
        public modeEnum? Mode
        {
            get => (modeEnum?)Options.Int["mode"];
            set => Options.Int["mode"] = (int?)value;
        }

        [Description("Set DC"), DefaultValue(1)]
        public double? DcOffset
        {
            get => Options.Double["dc"];
            set => Options.Double["dc"] = value;
        }

        [Description("Set anti-aliasing"), DefaultValue(0.5)]
        public double? AntiAliasing
        {
            get => Options.Double["aa"];
            set => Options.Double["aa"] = value;
        }

        [Description("Set sample reduction"), DefaultValue(1)]
        public double? samples
        {
            get => Options.Double[nameof(samples)];
            set => Options.Double[nameof(samples)] = value;
        }

        /// <summary>
        /// Backed by the boolean "lfo" option, which defaults to false. This switch is stored
        /// separately from the depth and rate options that follow.
        /// </summary>
        [Description("Enable LFO"), DefaultValue(false)]
        public bool? EnableLfo
        {
            get => Options.Bool["lfo"];
            set => Options.Bool["lfo"] = value;
        }

        /// <summary>
        /// lforange and lforate are keyed through nameof, with ranges of 1 to 250 and 0.01 to 200
        /// taken from their definitions.
        /// </summary>
        [Description("Set LFO depth"), DefaultValue(20)]
        public double? lforange
        {
            get => Options.Double[nameof(lforange)];
            set => Options.Double[nameof(lforange)] = value;
        }

        [Description("Set LFO rate"), DefaultValue(0.3)]
        public double? lforate
        {
            get => Options.Double[nameof(lforate)];
            set => Options.Double[nameof(lforate)] = value;
        }
    }
}
