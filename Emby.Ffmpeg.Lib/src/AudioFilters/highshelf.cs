/*
 * Describes an audio filter keyed "highshelf" as a typed set of options. The static constructor
 * builds one float-sample input pin, one float-sample output pin and the table of option
 * definitions. Each instance passes these to the base constructor. Each property reads or writes
 * one key in the inherited Options store, and every long option name has a short alias under its
 * own key. The getters do not link the two keys, so assigning one leaves the other unchanged. The
 * nested enums repeat the integers registered in the option value collections, so the typed
 * properties cast straight to and from those numbers.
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
    public sealed class highshelf : AudioFilterBase
    {
        /// <summary>
        /// Filter name handed to the base constructor as its key. The option names below are
        /// registered against this filter.
        /// </summary>
        private const string ConstKey = "highshelf";
        private const string ConstDescription = "Apply a high shelf filter";
        /// <summary>
        /// These three booleans reach the base constructor as positional arguments in the order
        /// slice threading, timeline, commands. Swapping two of them would still compile, so keep
        /// that order.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Every option definition and every enum value below is registered with these same flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam |
                                                  AvOptionFlags.Filtering;

        /// <summary>
        /// Static, so all instances share one pin array each, built once by the static constructor.
        /// </summary>
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;

        /// <summary>
        /// The runtime runs this once, before the first instance is created. That ordering is why
        /// the instance constructor can read OptionDefinitions and the pin arrays without null
        /// checks.
        /// </summary>
        static highshelf()
        {
            // The single input and the single output both accept only FLT samples, so the sample
            // format is the same on both sides of the filter.
            ConstInputs = new InputPin[] { new AudioInputPin("default", 0, new SampleFormats[] { SampleFormats.FLT }) };

            ConstOutputs = new OutputPin[] { new AudioOutputPin("default", 0, new SampleFormats[] { SampleFormats.FLT }) };

            var definitions = new OptionDefCollection();

            // Default 3000, accepted range 0 to 999999. The alias "f" below repeats the same
            // default, flags and range as a separate definition.
            definitions.Add(new OptionDefDouble("frequency", "Set central frequency", 3000, ConstFlags1, 0, 999999));

            definitions.Add(new OptionDefDouble("f", "Set central frequency", 3000, ConstFlags1, 0, 999999));

            // Values go in as 1, 3, 2, 4, 5 rather than in numeric order; the nested width type
            // enums declare their members in that same sequence.
            var optionWidthType = new EnumValueCollection();

            optionWidthType.Add(1, "h", null, ConstFlags1);

            optionWidthType.Add(3, "q", null, ConstFlags1);

            optionWidthType.Add(2, "o", null, ConstFlags1);

            optionWidthType.Add(4, "s", null, ConstFlags1);

            optionWidthType.Add(5, "k", null, ConstFlags1);

            // The arguments are name, description, default, flags, minimum, maximum, an empty slot
            // and the value list. The default 3 is "q", which is QFactor in the nested enum, and 1
            // to 5 covers every registered value.
            definitions.Add(new OptionDefEnum("width_type", "Set filter-width type", 3, ConstFlags1, 1, 5, null,
                optionWidthType));

            // The alias builds its own collection with identical entries instead of sharing
            // optionWidthType.
            var optionT = new EnumValueCollection();

            optionT.Add(1, "h", null, ConstFlags1);

            optionT.Add(3, "q", null, ConstFlags1);

            optionT.Add(2, "o", null, ConstFlags1);

            optionT.Add(4, "s", null, ConstFlags1);

            optionT.Add(5, "k", null, ConstFlags1);

            definitions.Add(new OptionDefEnum("t", "Set filter-width type", 3, ConstFlags1, 1, 5, null,
                optionT));

            // Default 0.5, range 0 to 99999. The same values are repeated for the "w" alias.
            definitions.Add(new OptionDefDouble("width", "Set width", 0.5, ConstFlags1, 0, 99999));

            definitions.Add(new OptionDefDouble("w", "Set width", 0.5, ConstFlags1, 0, 99999));

            // Gain is symmetric around its default of 0, from -900 to 900.
            definitions.Add(new OptionDefDouble("gain", "Set gain", 0, ConstFlags1, -900, 900));

            definitions.Add(new OptionDefDouble("g", "Set gain", 0, ConstFlags1, -900, 900));

            // Only 1 or 2 poles are accepted, and the default is the upper bound of 2.
            definitions.Add(new OptionDefInt("poles", "Set number of poles", 2, ConstFlags1, 1, 2));

            definitions.Add(new OptionDefInt("p", "Set number of poles", 2, ConstFlags1, 1, 2));

            // Mix is limited to 0 through 1 and defaults to 1.
            definitions.Add(new OptionDefDouble("mix", "Set mix", 1, ConstFlags1, 0, 1));

            definitions.Add(new OptionDefDouble("m", "Set mix", 1, ConstFlags1, 0, 1));

            // Uses the short constructor with no default or flags. The matching properties
            // therefore carry DefaultValue(null).
            definitions.Add(new OptionDefString("channels", "Set channels to filter"));

            definitions.Add(new OptionDefString("c", "Set channels to filter"));

            // Passes the default twice, as the bool false and as the text "False".
            definitions.Add(new OptionDefBool("normalize", "Normalize coefficients", false, "False", ConstFlags1));

            definitions.Add(new OptionDefBool("n", "Normalize coefficients", false, "False", ConstFlags1));

            // Seven forms numbered 0 to 6. The definition below uses 0 as both default and
            // minimum.
            var optionTransform = new EnumValueCollection();

            optionTransform.Add(0, "di", null, ConstFlags1);

            optionTransform.Add(1, "dii", null, ConstFlags1);

            optionTransform.Add(2, "tdi", null, ConstFlags1);

            optionTransform.Add(3, "tdii", null, ConstFlags1);

            optionTransform.Add(4, "latt", null, ConstFlags1);

            optionTransform.Add(5, "svf", null, ConstFlags1);

            optionTransform.Add(6, "zdf", null, ConstFlags1);

            definitions.Add(new OptionDefEnum("transform", "Set transform type", 0, ConstFlags1, 0, 6, null,
                optionTransform));

            var optionA = new EnumValueCollection();

            optionA.Add(0, "di", null, ConstFlags1);

            optionA.Add(1, "dii", null, ConstFlags1);

            optionA.Add(2, "tdi", null, ConstFlags1);

            optionA.Add(3, "tdii", null, ConstFlags1);

            optionA.Add(4, "latt", null, ConstFlags1);

            optionA.Add(5, "svf", null, ConstFlags1);

            optionA.Add(6, "zdf", null, ConstFlags1);

            definitions.Add(new OptionDefEnum("a", "Set transform type", 0, ConstFlags1, 0, 6, null, optionA));

            // -1 ("auto") is both the default and the minimum of the -1 to 3 range.
            var optionPrecision = new EnumValueCollection();

            optionPrecision.Add(-1, "auto", null, ConstFlags1);

            optionPrecision.Add(0, "s16", null, ConstFlags1);

            optionPrecision.Add(1, "s32", null, ConstFlags1);

            optionPrecision.Add(2, "f32", null, ConstFlags1);

            optionPrecision.Add(3, "f64", null, ConstFlags1);

            definitions.Add(new OptionDefEnum("precision", "Set filtering precision", -1, ConstFlags1, -1, 3, null,
                optionPrecision));

            var optionR = new EnumValueCollection();

            optionR.Add(-1, "auto", null, ConstFlags1);

            optionR.Add(0, "s16", null, ConstFlags1);

            optionR.Add(1, "s32", null, ConstFlags1);

            optionR.Add(2, "f32", null, ConstFlags1);

            optionR.Add(3, "f64", null, ConstFlags1);

            definitions.Add(new OptionDefEnum("r", "Set filtering precision", -1, ConstFlags1, -1, 3, null, optionR));

            // Block size 0 to 32768, default 0.
            definitions.Add(new OptionDefInt("blocksize", "Set the block size", 0, ConstFlags1, 0, 32768));

            definitions.Add(new OptionDefInt("b", "Set the block size", 0, ConstFlags1, 0, 32768));

            // Assigned only after every definition has been added, so the base constructor always
            // receives the complete table.
            OptionDefinitions = definitions;
        }

        /// <summary>
        /// All arguments are static, so every instance shares the same pins and the same definition
        /// collection object.
        /// </summary>
        public highshelf() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading,
            ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Get-only static property, so it can be set only in the static constructor above.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// The Description and DefaultValue attributes are separate literals from the registered
        /// definitions. Changing a default means updating both places.
        /// </summary>
        [Description("Set central frequency")]
        [DefaultValue(3000)]
        public double? frequency
        {
            // The property is nullable, so callers can assign null; the Options store decides what
            // a null value means.
            set => Options.Double["frequency"] = value;
            get => Options.Double["frequency"];
        }

        [Description("Set central frequency")]
        [DefaultValue(3000)]
        public double? FrequencyShort
        {
            set => Options.Double["f"] = value;
            get => Options.Double["f"];
        }

        /// <summary>
        /// Casting between int? and the enum does not check range. A stored 7 would read back as
        /// (width_typeEnum)7 with no exception.
        /// </summary>
        [Description("Set filter-width type")]
        [DefaultValue(3)]
        public width_typeEnum? width_type
        {
            set => Options.Int["width_type"] = (int?)value;
            get => (width_typeEnum?)Options.Int["width_type"];
        }

        /// <summary>
        /// Uses tEnum, a distinct type with the same numbers as width_typeEnum. Moving a value
        /// between the long and short properties needs an explicit cast.
        /// </summary>
        [Description("Set filter-width type")]
        [DefaultValue(3)]
        public tEnum? WidthTypeShort
        {
            set => Options.Int["t"] = (int?)value;
            get => (tEnum?)Options.Int["t"];
        }

        [Description("Set width")]
        [DefaultValue(0.5)]
        public double? width
        {
            set => Options.Double["width"] = value;
            get => Options.Double["width"];
        }

        [Description("Set width")]
        [DefaultValue(0.5)]
        public double? WidthShort
        {
            set => Options.Double["w"] = value;
            get => Options.Double["w"];
        }

        [Description("Set gain")]
        [DefaultValue(0)]
        public double? gain
        {
            set => Options.Double["gain"] = value;
            get => Options.Double["gain"];
        }

        [Description("Set gain")]
        [DefaultValue(0)]
        public double? GainShort
        {
            set => Options.Double["g"] = value;
            get => Options.Double["g"];
        }

        [Description("Set number of poles")]
        [DefaultValue(2)]
        public int? poles
        {
            set => Options.Int["poles"] = value;
            get => Options.Int["poles"];
        }

        [Description("Set number of poles")]
        [DefaultValue(2)]
        public int? PolesShort
        {
            set => Options.Int["p"] = value;
            get => Options.Int["p"];
        }

        [Description("Set mix")]
        [DefaultValue(1)]
        public double? mix
        {
            set => Options.Double["mix"] = value;
            get => Options.Double["mix"];
        }

        [Description("Set mix")]
        [DefaultValue(1)]
        public double? MixShort
        {
            set => Options.Double["m"] = value;
            get => Options.Double["m"];
        }

        /// <summary>
        /// Unlike the other options, strings go straight through without conversion.
        /// </summary>
        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public string channels
        {
            set => Options.String["channels"] = value;
            get => Options.String["channels"];
        }

        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public string ChannelsShort
        {
            set => Options.String["c"] = value;
            get => Options.String["c"];
        }

        /// <summary>
        /// Backed by the Bool store, and the default false matches the registered definition.
        /// </summary>
        [Description("Normalize coefficients")]
        [DefaultValue(false)]
        public bool? normalize
        {
            set => Options.Bool["normalize"] = value;
            get => Options.Bool["normalize"];
        }

        [Description("Normalize coefficients")]
        [DefaultValue(false)]
        public bool? NormalizeShort
        {
            set => Options.Bool["n"] = value;
            get => Options.Bool["n"];
        }

        /// <summary>
        /// Same cast behaviour as width_type: the int stored under "transform" is read back as
        /// transformEnum without a range check.
        /// </summary>
        [Description("Set transform type")]
        [DefaultValue(0)]
        public transformEnum? transform
        {
            set => Options.Int["transform"] = (int?)value;
            get => (transformEnum?)Options.Int["transform"];
        }

        /// <summary>
        /// aEnum mirrors transformEnum so the "a" alias has its own typed property.
        /// </summary>
        [Description("Set transform type")]
        [DefaultValue(0)]
        public aEnum? TransformShort
        {
            set => Options.Int["a"] = (int?)value;
            get => (aEnum?)Options.Int["a"];
        }

        /// <summary>
        /// The default -1 maps to precisionEnum.auto.
        /// </summary>
        [Description("Set filtering precision")]
        [DefaultValue(-1)]
        public precisionEnum? precision
        {
            set => Options.Int["precision"] = (int?)value;
            get => (precisionEnum?)Options.Int["precision"];
        }

        [Description("Set filtering precision")]
        [DefaultValue(-1)]
        public rEnum? PrecisionShort
        {
            set => Options.Int["r"] = (int?)value;
            get => (rEnum?)Options.Int["r"];
        }

        /// <summary>
        /// The integer goes straight to the Int store. The 0 to 32768 limit sits only in the
        /// registered definition and is not checked here.
        /// </summary>
        [Description("Set the block size")]
        [DefaultValue(0)]
        public int? blocksize
        {
            set => Options.Int["blocksize"] = value;
            get => Options.Int["blocksize"];
        }

        [Description("Set the block size")]
        [DefaultValue(0)]
        public int? BlockSizeShort
        {
            set => Options.Int["b"] = value;
            get => Options.Int["b"];
        }

        /// <summary>
        /// Member values must match the integers registered in optionWidthType, since the
        /// properties convert by number only. For example, Octave is 2 and matches the "o" entry.
        /// </summary>
        public enum width_typeEnum
        {
            [Description("Hz")] Hertz = 1,

            [Description("Q-Factor")] QFactor = 3,

            [Description("Octave")] Octave = 2,

            [Description("Slope")] Slope = 4,

            [Description("KHz")] KiloHertz = 5,
        }

        /// <summary>
        /// A copy of width_typeEnum for the "t" alias; any change must be made to both enums.
        /// </summary>
        public enum tEnum
        {
            [Description("Hz")] Hertz = 1,

            [Description("Q-Factor")] QFactor = 3,

            [Description("Octave")] Octave = 2,

            [Description("Slope")] Slope = 4,

            [Description("KHz")] KiloHertz = 5,
        }

        /// <summary>
        /// Values 0 to 6 line up one for one with optionTransform, from "di" at 0 to "zdf" at 6.
        /// </summary>
        public enum transformEnum
        {
            [Description("Direct form I")] DirectFormI = 0,

            [Description("Direct form II")] DirectFormII = 1,

            [Description("Transposed direct form I")]
            TransposedDirectFormI = 2,

            [Description("Transposed direct form II")]
            TransposedDirectFormII = 3,

            [Description("Lattice-ladder form")] latt = 4,

            [Description("State variable filter form")]
            StateVariableForm = 5,

            [Description("Zero-delay filter form")]
            ZeroDelayForm = 6,
        }

        /// <summary>
        /// A copy of transformEnum backing the "a" alias; keep both in step with optionA.
        /// </summary>
        public enum aEnum
        {
            [Description("Direct form I")] DirectFormI = 0,

            [Description("Direct form II")] DirectFormII = 1,

            [Description("Transposed direct form I")]
            TransposedDirectFormI = 2,

            [Description("Transposed direct form II")]
            TransposedDirectFormII = 3,

            [Description("Lattice-ladder form")] latt = 4,

            [Description("State variable filter form")]
            StateVariableForm = 5,

            [Description("Zero-delay filter form")]
            ZeroDelayForm = 6,
        }

        /// <summary>
        /// auto uses -1, so this enum covers -1 through 3, matching the precision definition's
        /// range exactly.
        /// </summary>
        public enum precisionEnum
        {
            [Description("Automatic")] auto = -1,

            [Description("Signed 16-bit")] Signed16Bit = 0,

            [Description("Signed 32-bit")] Signed32Bit = 1,

            [Description("Floating-point single")] FloatSingle = 2,

            [Description("Floating-point double")] FloatDouble = 3,
        }

        /// <summary>
        /// A copy of precisionEnum for the "r" alias, with values matching optionR.
        /// </summary>
        public enum rEnum
        {
            [Description("Automatic")] auto = -1,

            [Description("Signed 16-bit")] Signed16Bit = 0,

            [Description("Signed 32-bit")] Signed32Bit = 1,

            [Description("Floating-point single")] FloatSingle = 2,

            [Description("Floating-point double")] FloatDouble = 3,
        }
    }
}
