/*
 * Describes the "bass" audio filter for a filter graph: one audio input, one audio output, and a
 * table of typed options that the base class receives through the constructor. Each option is
 * defined twice in OptionDefinitions, once under its long name and once under a short key, and
 * each entry names its partner as its last argument. The properties below hold no state of their
 * own. Every getter and setter reads or writes the inherited Options store by key, so the long and
 * short properties reach values through different keys. Nested enums give int-valued options
 * readable names.
 */
using Emby.Ffmpeg.Model.Attributes;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Indexers;
using System;
using System.ComponentModel;
namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Sealed and Serializable; all filter identity, pins, capability flags and option table come
    /// from the constants and static members below.
    /// </summary>
    [Serializable]
    public sealed class BassFilter : AudioFilterBase
    {
        #region Constants

        /// <summary>
        /// Every option definition in this class uses this one flag set, marking it as an audio
        /// filtering parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.FilteringParam;
        private const string ConstKey = "bass";
        private const string ConstDescription = "Boost or cut lower frequencies";
        /// <summary>
        /// Single audio input and single audio output; these arrays are static, so every instance
        /// hands the base class the same array objects.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new[] { new InputPin(AVMediaType.Audio) };
        private static readonly OutputPin[] ConstOutputs = new[] { new OutputPin(AVMediaType.Audio) };
        /// <summary>
        /// These three flags are passed positionally to the base constructor: slice threading and
        /// timeline on, commands off.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        #endregion

        /// <summary>
        /// Argument order must match the base constructor's parameters exactly, because the bools
        /// are adjacent and a swap would still compile; the static OptionDefinitions collection is
        /// shared by all instances.
        /// </summary>
        public BassFilter() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        { }

        #region AVOptions

        /// <summary>
        /// Same names and values as transformEnum; this copy types the short "a" property only.
        /// </summary>
        public enum aEnum
        {
            [Description("Direct form I")]
            DirectFormI = 0,
            [Description("Direct form II")]
            DirectFormII = 1,
            [Description("Transposed direct form I")]
            TransposedDirectFormI = 2,
            [Description("Transposed direct form II")]
            TransposedDirectFormII = 3,
            [Description("Lattice-ladder form")]
            latt = 4,
            [Description("State variable filter form")]
            StateVariableFilter = 5,
            [Description("Zero-delay filter form")]
            ZeroDelayFilter = 6
        }

        /// <summary>
        /// auto is -1, matching the lower bound -1 of the precision definition; values 0 to 3 fill
        /// the rest of the range up to 3.
        /// </summary>
        public enum precisionEnum
        {
            [Description("Automatic")]
            auto = -1,
            [Description("Signed 16-bit")]
            Signed16Bit = 0,
            [Description("Signed 32-bit")]
            Signed32Bit = 1,
            [Description("Floating-point single")]
            FloatingPointSingle = 2,
            [Description("Floating-point double")]
            FloatingPointDouble = 3
        }

        /// <summary>
        /// Twin of precisionEnum, used by the short "r" property.
        /// </summary>
        public enum rEnum
        {
            [Description("Automatic")]
            auto = -1,
            [Description("Signed 16-bit")]
            Signed16Bit = 0,
            [Description("Signed 32-bit")]
            Signed32Bit = 1,
            [Description("Floating-point single")]
            FloatingPointSingle = 2,
            [Description("Floating-point double")]
            FloatingPointDouble = 3
        }

        /// <summary>
        /// Declaration order differs from numeric order (QFactor = 3 comes before Octave = 2);
        /// casts go by number, so a stored 2 reads back as Octave.
        /// </summary>
        public enum tEnum
        {
            [Description("Hz")]
            Hz = 1,
            [Description("Q-Factor")]
            QFactor = 3,
            [Description("Octave")]
            Octave = 2,
            [Description("Slope")]
            Slope = 4,
            [Description("KHz")]
            KHz = 5
        }

        /// <summary>
        /// Values 0 to 6 match the 0..6 bounds of the transform definition.
        /// </summary>
        public enum transformEnum
        {
            [Description("Direct form I")]
            DirectFormI = 0,
            [Description("Direct form II")]
            DirectFormII = 1,
            [Description("Transposed direct form I")]
            TransposedDirectFormI = 2,
            [Description("Transposed direct form II")]
            TransposedDirectFormII = 3,
            [Description("Lattice-ladder form")]
            latt = 4,
            [Description("State variable filter form")]
            StateVariableFilter = 5,
            [Description("Zero-delay filter form")]
            ZeroDelayFilter = 6
        }

        /// <summary>
        /// Values 1 to 5 match the 1..5 bounds given for width_type; twin of tEnum.
        /// </summary>
        public enum width_typeEnum
        {
            [Description("Hz")]
            Hz = 1,
            [Description("Q-Factor")]
            QFactor = 3,
            [Description("Octave")]
            Octave = 2,
            [Description("Slope")]
            Slope = 4,
            [Description("KHz")]
            KHz = 5
        }

        /// <summary>
        /// Each entry passes type, flags, name, description, two numeric bounds, a default string
        /// and the partner key, for example frequency gives 20, 195 and "100" and points to "f".
        /// Bool entries use a longer overload with false, 0 and 1, and Channel_layout and blocksize
        /// entries have no bounds or default.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection()
        {
            [nameof(frequency)] = new OptionDef(AvOptionType.Double, ConstFlags1, nameof(frequency), "Set central frequency", 20, 195, "100", "f"),
            ["f"] = new OptionDef(AvOptionType.Double, ConstFlags1, "f", "Set central frequency", 20, 195, "100", nameof(frequency)),
            [nameof(width_type)] = new OptionDef(AvOptionType.Int, ConstFlags1, nameof(width_type), "Set filter-width type", 1, 5, "q", "t"),
            ["t"] = new OptionDef(AvOptionType.Int, ConstFlags1, "t", "Set filter-width type", 1, 5, "q", nameof(width_type)),
            [nameof(width)] = new OptionDef(AvOptionType.Double, ConstFlags1, nameof(width), "Set width", 0, 99999, "0.5", "w"),
            ["w"] = new OptionDef(AvOptionType.Double, ConstFlags1, "w", "Set width", 0, 99999, "0.5", nameof(width)),
            [nameof(gain)] = new OptionDef(AvOptionType.Double, ConstFlags1, nameof(gain), "Set gain", -900000000, 900000000, "0", "g"),
            ["g"] = new OptionDef(AvOptionType.Double, ConstFlags1, "g", "Set gain", -900000000, 900000000, "0", nameof(gain)),
            [nameof(poles)] = new OptionDef(AvOptionType.Int, ConstFlags1, nameof(poles), "Set number of poles", 1, 2, "2", "p"),
            ["p"] = new OptionDef(AvOptionType.Int, ConstFlags1, "p", "Set number of poles", 1, 2, "2", nameof(poles)),
            [nameof(mix)] = new OptionDef(AvOptionType.Double, ConstFlags1, nameof(mix), "Set mix", 0, 1, "1", "m"),
            ["m"] = new OptionDef(AvOptionType.Double, ConstFlags1, "m", "Set mix", 0, 1, "1", nameof(mix)),
            [nameof(channels)] = new OptionDef(AvOptionType.Channel_layout, ConstFlags1, nameof(channels), "Set channels to filter", "c"),
            ["c"] = new OptionDef(AvOptionType.Channel_layout, ConstFlags1, "c", "Set channels to filter", nameof(channels)),
            [nameof(normalize)] = new OptionDef(AvOptionType.Bool, ConstFlags1, nameof(normalize), "Normalize coefficients", false, "n", 0, 1, "n"),
            ["n"] = new OptionDef(AvOptionType.Bool, ConstFlags1, "n", "Normalize coefficients", false, "normalize", 0, 1, nameof(normalize)),
            [nameof(transform)] = new OptionDef(AvOptionType.Int, ConstFlags1, nameof(transform), "Set transform type", 0, 6, "di", "a"),
            ["a"] = new OptionDef(AvOptionType.Int, ConstFlags1, "a", "Set transform type", 0, 6, "di", nameof(transform)),
            [nameof(precision)] = new OptionDef(AvOptionType.Int, ConstFlags1, nameof(precision), "Set filtering precision", -1, 3, "auto", "r"),
            ["r"] = new OptionDef(AvOptionType.Int, ConstFlags1, "r", "Set filtering precision", -1, 3, "auto", nameof(precision)),
            [nameof(blocksize)] = new OptionDef(AvOptionType.Int, ConstFlags1, nameof(blocksize), "Set the block size", "b"),
            ["b"] = new OptionDef(AvOptionType.Int, ConstFlags1, "b", "Set the block size", nameof(blocksize)),
        };

        /// <summary>
        /// Reads and writes the Double store under "frequency"; the DefaultValue attribute is only
        /// metadata and does not put 100 into the store.
        /// </summary>
        [Description("Set central frequency")]
        [DefaultValue(100)]
        public double? frequency { get => Options.Double[nameof(frequency)]; set => Options.Double[nameof(frequency)] = value; }

        /// <summary>
        /// Same option through the "f" key.
        /// </summary>
        [Description("Set central frequency")]
        [DefaultValue(100)]
        public double? FrequencyShort { get => Options.Double["f"]; set => Options.Double["f"] = value; }

        /// <summary>
        /// The int stored under "width_type" is cast to the enum, so null stays null and an
        /// out-of-range number still casts to an unnamed enum value; for instance, 3 reads back as
        /// QFactor.
        /// </summary>
        [Description("Set filter-width type")]
        [DefaultValue(width_typeEnum.QFactor)]
        public width_typeEnum? width_type { get => (width_typeEnum?)Options.Int[nameof(width_type)]; set => Options.Int[nameof(width_type)] = (int?)value; }

        /// <summary>
        /// Same cast pattern through "t", typed with tEnum.
        /// </summary>
        [Description("Set filter-width type")]
        [DefaultValue(tEnum.QFactor)]
        public tEnum? WidthTypeShort { get => (tEnum?)Options.Int["t"]; set => Options.Int["t"] = (int?)value; }

        /// <summary>
        /// Defined with bounds 0 and 99999 and default "0.5".
        /// </summary>
        [Description("Set width")]
        [DefaultValue(0.5)]
        public double? width { get => Options.Double[nameof(width)]; set => Options.Double[nameof(width)] = value; }

        [Description("Set width")]
        [DefaultValue(0.5)]
        public double? WidthShort { get => Options.Double["w"]; set => Options.Double["w"] = value; }

        /// <summary>
        /// Defined with bounds -900000000 and 900000000 and default "0".
        /// </summary>
        [Description("Set gain")]
        [DefaultValue(0)]
        public double? gain { get => Options.Double[nameof(gain)]; set => Options.Double[nameof(gain)] = value; }

        [Description("Set gain")]
        [DefaultValue(0)]
        public double? GainShort { get => Options.Double["g"]; set => Options.Double["g"] = value; }

        /// <summary>
        /// Defined with bounds 1 and 2 and default "2".
        /// </summary>
        [Description("Set number of poles")]
        [DefaultValue(2)]
        public int? poles { get => Options.Int[nameof(poles)]; set => Options.Int[nameof(poles)] = value; }

        [Description("Set number of poles")]
        [DefaultValue(2)]
        public int? PolesShort { get => Options.Int["p"]; set => Options.Int["p"] = value; }

        /// <summary>
        /// Defined with bounds 0 and 1 and default "1".
        /// </summary>
        [Description("Set mix")]
        [DefaultValue(1)]
        public double? mix { get => Options.Double[nameof(mix)]; set => Options.Double[nameof(mix)] = value; }

        [Description("Set mix")]
        [DefaultValue(1)]
        public double? MixShort { get => Options.Double["m"]; set => Options.Double["m"] = value; }

        /// <summary>
        /// Typed as Channel_layout in the definition, but held here as a plain string in the String
        /// store; the null default means no value is set.
        /// </summary>
        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public string channels { get => Options.String[nameof(channels)]; set => Options.String[nameof(channels)] = value; }

        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public string ChannelsShort { get => Options.String["c"]; set => Options.String["c"] = value; }

        /// <summary>
        /// Stored through the Bool indexer, so the three states are true, false and unset.
        /// </summary>
        [Description("Normalize coefficients")]
        [DefaultValue(false)]
        public bool? normalize { get => Options.Bool[nameof(normalize)]; set => Options.Bool[nameof(normalize)] = value; }

        [Description("Normalize coefficients")]
        [DefaultValue(false)]
        public bool? NormalizeShort { get => Options.Bool["n"]; set => Options.Bool["n"] = value; }

        /// <summary>
        /// Enum value is stored as its int through a nullable cast, so setting null clears the
        /// option.
        /// </summary>
        [Description("Set transform type")]
        [DefaultValue(transformEnum.DirectFormI)]
        public transformEnum? transform { get => (transformEnum?)Options.Int[nameof(transform)]; set => Options.Int[nameof(transform)] = (int?)value; }

        [Description("Set transform type")]
        [DefaultValue(aEnum.DirectFormI)]
        public aEnum? TransformShort { get => (aEnum?)Options.Int["a"]; set => Options.Int["a"] = (int?)value; }

        /// <summary>
        /// Setting auto stores -1.
        /// </summary>
        [Description("Set filtering precision")]
        [DefaultValue(precisionEnum.auto)]
        public precisionEnum? precision { get => (precisionEnum?)Options.Int[nameof(precision)]; set => Options.Int[nameof(precision)] = (int?)value; }

        [Description("Set filtering precision")]
        [DefaultValue(rEnum.auto)]
        public rEnum? PrecisionShort { get => (rEnum?)Options.Int["r"]; set => Options.Int["r"] = (int?)value; }

        /// <summary>
        /// DefaultValue says 0, while the definition supplies no default string or bounds.
        /// </summary>
        [Description("Set the block size")]
        [DefaultValue(0)]
        public int? blocksize { get => Options.Int[nameof(blocksize)]; set => Options.Int[nameof(blocksize)] = value; }

        [Description("Set the block size")]
        [DefaultValue(0)]
        public int? BlockSizeShort { get => Options.Int["b"]; set => Options.Int["b"] = value; }

        #endregion
    }
}
