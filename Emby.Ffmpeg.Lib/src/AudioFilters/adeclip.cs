/*
 * Describes a single-input, single-output audio filter keyed "adeclip" that works on planar double
 * samples, along with its option schema. The static constructor builds the pin arrays and an
 * OptionDefCollection once per type. Each instance then hands those objects to AudioFilterBase
 * with the threading, timeline and command flags. Every option is declared under a long name and a
 * short alias, and each typed property reads or writes its own key in the base Options store.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class adeclip : AudioFilterBase
    {
        /// <summary>
        /// Flag set stamped on every option definition and enum value below, marking each as an
        /// audio filtering parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        private const string ConstKey = "adeclip";
        private const string ConstDescription = "Remove clipping from input audio";
        /// <summary>
        /// Assigned only in the static constructor; the same array objects are passed to the base
        /// constructor for every new instance.
        /// </summary>
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Built once in the static constructor and passed to every instance, so all adeclip
        /// objects share one schema object.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// C# runs the static constructor before this body, so ConstInputs, ConstOutputs and
        /// OptionDefinitions are already filled in when they reach the base constructor.
        /// </summary>
        public adeclip() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Names add and a share value 0, and save and s share 1; because they are aliases, turning
        /// 0 back into a name with ToString may give either one.
        /// </summary>
        public enum methodEnum
            {
                [Description("Overlap-add")] add = 0,
                [Description("Overlap-add")] a = 0,
                [Description("Overlap-save")] save = 1,
                [Description("Overlap-save")] s = 1,
            }
        /// <summary>
        /// Same values as methodEnum, as a separate type used by the short m property.
        /// </summary>
        public enum mEnum
            {
                [Description("Overlap-add")] add = 0,
                [Description("Overlap-add")] a = 0,
                [Description("Overlap-save")] save = 1,
                [Description("Overlap-save")] s = 1,
            }

        /// <summary>
        /// Paired with w: each of the two properties touches only its own key, so a caller that
        /// sets both passes two separate values through Options.
        /// </summary>
        [Description("Set window size")]
        [DefaultValue(55)]
        public double? window
        {
            get => Options.Double["window"];
            set => Options.Double["window"] = value;
        }

        [Description("Set window size")]
        [DefaultValue(55)]
        public double? w
        {
            get => Options.Double["w"];
            set => Options.Double["w"] = value;
        }

        [Description("Set window overlap")]
        [DefaultValue(75)]
        public double? overlap
        {
            get => Options.Double["overlap"];
            set => Options.Double["overlap"] = value;
        }

        [Description("Set window overlap")]
        [DefaultValue(75)]
        public double? o
        {
            get => Options.Double["o"];
            set => Options.Double["o"] = value;
        }

        /// <summary>
        /// Stored through Options.Double like the window settings; its definition carries default 8
        /// and bounds 0 and 25.
        /// </summary>
        [Description("Set autoregression order")]
        [DefaultValue(8)]
        public double? arorder
        {
            get => Options.Double["arorder"];
            set => Options.Double["arorder"] = value;
        }

        [Description("Set autoregression order")]
        [DefaultValue(8)]
        public double? a
        {
            get => Options.Double["a"];
            set => Options.Double["a"] = value;
        }

        [Description("Set threshold")]
        [DefaultValue(10)]
        public double? threshold
        {
            get => Options.Double["threshold"];
            set => Options.Double["threshold"] = value;
        }

        [Description("Set threshold")]
        [DefaultValue(10)]
        public double? t
        {
            get => Options.Double["t"];
            set => Options.Double["t"] = value;
        }

        /// <summary>
        /// Integer option, so it goes through Options.Int; its definition uses bounds 100 and 9999.
        /// </summary>
        [Description("Set histogram size")]
        [DefaultValue(1000)]
        public int? hsize
        {
            get => Options.Int["hsize"];
            set => Options.Int["hsize"] = value;
        }

        [Description("Set histogram size")]
        [DefaultValue(1000)]
        public int? n
        {
            get => Options.Int["n"];
            set => Options.Int["n"] = value;
        }

        /// <summary>
        /// Stored as a nullable int: null stays null through the cast, and a stored number is cast
        /// without checking that it names a methodEnum member.
        /// </summary>
        [Description("Set overlap method")]
        [DefaultValue(0)]
        public methodEnum? method
        {
            get => (methodEnum?)Options.Int["method"];
            set => Options.Int["method"] = (int?)value;
        }

        [Description("Set overlap method")]
        [DefaultValue(0)]
        public mEnum? m
        {
            get => (mEnum?)Options.Int["m"];
            set => Options.Int["m"] = (int?)value;
        }

        /// <summary>
        /// Runs once per type before first use; each definition takes name, help text, default,
        /// flags, then two bounds, and the defaults match the DefaultValue attributes on the
        /// properties.
        /// </summary>
        static adeclip()
        {
            ConstInputs = new InputPin[]
            {
                new AudioInputPin("default", 0, new SampleFormats[]{SampleFormats.DBLP})
            };
            ConstOutputs = new OutputPin[]
            {
                new AudioOutputPin("default", 0, new SampleFormats[]{SampleFormats.DBLP})
            };
            OptionDefCollection optionDefs = new OptionDefCollection();
            optionDefs.Add(new OptionDefDouble("window", "set window size", 55, ConstFlags1, 10, 100));
            optionDefs.Add(new OptionDefDouble("w", "set window size", 55, ConstFlags1, 10, 100));
            optionDefs.Add(new OptionDefDouble("overlap", "set window overlap", 75, ConstFlags1, 50, 95));
            optionDefs.Add(new OptionDefDouble("o", "set window overlap", 75, ConstFlags1, 50, 95));
            optionDefs.Add(new OptionDefDouble("arorder", "set autoregression order", 8, ConstFlags1, 0, 25));
            optionDefs.Add(new OptionDefDouble("a", "set autoregression order", 8, ConstFlags1, 0, 25));
            optionDefs.Add(new OptionDefDouble("threshold", "set threshold", 10, ConstFlags1, 1, 100));
            optionDefs.Add(new OptionDefDouble("t", "set threshold", 10, ConstFlags1, 1, 100));
            optionDefs.Add(new OptionDefInt("hsize", "set histogram size", 1000, ConstFlags1, 100, 9999));
            optionDefs.Add(new OptionDefInt("n", "set histogram size", 1000, ConstFlags1, 100, 9999));
            // Enum options also list their named values: four entries, two per numeric value, so
            // both the word and the single letter map to 0 and to 1.
            optionDefs.Add(new OptionDefEnum("method", "set overlap method", 0, ConstFlags1, 0, 1, null, new EnumValueCollection()
            {
                { (int)methodEnum.add, nameof(methodEnum.add), "overlap-add", ConstFlags1 },
                { (int)methodEnum.a, nameof(methodEnum.a), "overlap-add", ConstFlags1 },
                { (int)methodEnum.save, nameof(methodEnum.save), "overlap-save", ConstFlags1 },
                { (int)methodEnum.s, nameof(methodEnum.s), "overlap-save", ConstFlags1 },
            }));
            optionDefs.Add(new OptionDefEnum("m", "set overlap method", 0, ConstFlags1, 0, 1, null, new EnumValueCollection()
            {
                { (int)mEnum.add, nameof(mEnum.add), "overlap-add", ConstFlags1 },
                { (int)mEnum.a, nameof(mEnum.a), "overlap-add", ConstFlags1 },
                { (int)mEnum.save, nameof(mEnum.save), "overlap-save", ConstFlags1 },
                { (int)mEnum.s, nameof(mEnum.s), "overlap-save", ConstFlags1 },
            }));
            // Published only after every definition is added, so instance constructors never see a
            // partly built collection.
            OptionDefinitions = optionDefs;
        }
    }
}
