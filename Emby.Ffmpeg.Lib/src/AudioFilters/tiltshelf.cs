/*
 * Describes the ffmpeg "tiltshelf" audio filter as a typed object: constants and static tables
 * supply the filter key, description, one audio input pin, one audio output pin, threading and
 * timeline flags, and the option definitions, and the constructor hands all of them to
 * AudioFilterBase. Each option exists under a long name and a short alias, and each pair of
 * properties reads and writes the base Options store under its own key. Integer-backed options are
 * exposed through nullable enums by casting, so an unset option stays null rather than turning
 * into a default member.
 */
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using Emby.Ffmpeg.Model.Options.Attributes;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters.Pins;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Marked serializable so instances, including their option values held by the base class, can
    /// go through serializers that require the attribute.
    /// </summary>
    [Serializable]
    public sealed class tiltshelf : Emby.Ffmpeg.Model.Features.Filters.AudioFilterBase
    {
        /// <summary>
        /// Combines the audio-parameter and filtering flags into one value with a bitwise OR.
        /// </summary>
        const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering;
        const string ConstKey = "tiltshelf";
        const string ConstDescription = "Apply a tilt shelf filter";
        /// <summary>
        /// Builds the input pin array once per type; the constructor passes this shared array to
        /// every instance.
        /// </summary>
        static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin[] ConstInputs = Emby.Ffmpeg.Model.Features.Filters.FilterBase.SetInputs(InputType.AudioMedia);
        static readonly Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin[] ConstOutputs = Emby.Ffmpeg.Model.Features.Filters.FilterBase.SetOutputs(OutputType.AudioMedia);
        const bool ConstSliceThreading = true;
        const bool ConstTimeline = true;
        const bool ConstCommands = false;
        /// <summary>
        /// Static initializers for the pins and OptionDefinitions finish before any instance is
        /// built, so the base always receives populated tables, never null.
        /// </summary>
        public tiltshelf() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
        /// <summary>
        /// Members take implicit values 0 through 6 in declaration order, so the stored integer for
        /// option "a" depends on this order; reordering members changes what existing stored values
        /// mean.
        /// </summary>
        public enum aEnum
        {
            [Description("Direct form I")]DirectI,
            [Description("Direct form II")]DirectII,
            [Description("Transposed direct form I")]TransposedDirectI,
            [Description("Transposed direct form II")]TransposedDirectII,
            [Description("Lattice-ladder form")]latt,
            [Description("State variable filter form")]StateVariable,
            [Description("Zero-delay filter form")]ZeroDelay
        }
        public enum precisionEnum
        {
            /// <summary>
            /// Starting at -1 makes the members after it 0, 1, 2 and 3; the option default of -1
            /// therefore reads back as auto.
            /// </summary>
            [Description("Automatic")]auto = -1,
            [Description("Signed 16-bit")]Signed16,
            [Description("Signed 32-bit")]Signed32,
            [Description("Floating-point single")]Float32,
            [Description("Floating-point double")]Float64
        }
        /// <summary>
        /// Mirrors precisionEnum member for member and value for value, so both properties give the
        /// same meaning to the same stored integer.
        /// </summary>
        public enum rEnum
        {
            [Description("Automatic")]auto = -1,
            [Description("Signed 16-bit")]Signed16,
            [Description("Signed 32-bit")]Signed32,
            [Description("Floating-point single")]Float32,
            [Description("Floating-point double")]Float64
        }
        public enum tEnum
        {
            /// <summary>
            /// Values are explicit and not in declaration order (Octave is 2, QFactor is 3), so the
            /// width_type default of 3 maps to QFactor, not to the third member listed.
            /// </summary>
            [Description("Hz")]Hertz = 1,
            [Description("Q-Factor")]QFactor = 3,
            [Description("Octave")]Octave = 2,
            [Description("Slope")]Slope = 4,
            [Description("KHz")]KiloHertz = 5
        }
        /// <summary>
        /// Same members and implicit values as aEnum; the default 0 for transform maps to DirectI.
        /// </summary>
        public enum transformEnum
        {
            [Description("Direct form I")]DirectI,
            [Description("Direct form II")]DirectII,
            [Description("Transposed direct form I")]TransposedDirectI,
            [Description("Transposed direct form II")]TransposedDirectII,
            [Description("Lattice-ladder form")]latt,
            [Description("State variable filter form")]StateVariable,
            [Description("Zero-delay filter form")]ZeroDelay
        }
        /// <summary>
        /// Same explicit values as tEnum, so a stored 3 means QFactor here as well.
        /// </summary>
        public enum width_typeEnum
        {
            [Description("Hz")]Hertz = 1,
            [Description("Q-Factor")]QFactor = 3,
            [Description("Octave")]Octave = 2,
            [Description("Slope")]Slope = 4,
            [Description("KHz")]KiloHertz = 5
        }
        /// <summary>
        /// Holds 22 definitions in 11 long/short pairs, and both names in a pair share a
        /// description and default, for example frequency and f both default to 3000, width and w
        /// to 0.5, poles and p to 2, mix and m to 1, precision and r to -1.
        /// </summary>
        public static Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection(new[] {
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<double?>(new[] { "frequency", }, "Set central frequency").SetDefault(3000),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<double?>(new[] { "f", }, "Set central frequency").SetDefault(3000),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<int?>(new[] { "width_type", }, "Set filter-width type").SetDefault(3),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<int?>(new[] { "t", }, "Set filter-width type").SetDefault(3),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<double?>(new[] { "width", }, "Set width").SetDefault(0.5),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<double?>(new[] { "w", }, "Set width").SetDefault(0.5),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<double?>(new[] { "gain", }, "Set gain").SetDefault((double)(0)),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<double?>(new[] { "g", }, "Set gain").SetDefault((double)(0)),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<int?>(new[] { "poles", }, "Set number of poles").SetDefault(2),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<int?>(new[] { "p", }, "Set number of poles").SetDefault(2),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<double?>(new[] { "mix", }, "Set mix").SetDefault((double)(1)),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<double?>(new[] { "m", }, "Set mix").SetDefault((double)(1)),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<string>(new[] { "channels", }, "Set channels to filter").SetDefault((string)(null)),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<string>(new[] { "c", }, "Set channels to filter").SetDefault((string)(null)),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<bool?>(new[] { "normalize", }, "Normalize coefficients").SetDefault(false),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<bool?>(new[] { "n", }, "Normalize coefficients").SetDefault(false),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<int?>(new[] { "transform", }, "Set transform type").SetDefault(0),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<int?>(new[] { "a", }, "Set transform type").SetDefault(0),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<int?>(new[] { "precision", }, "Set filtering precision").SetDefault(-1),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<int?>(new[] { "r", }, "Set filtering precision").SetDefault(-1),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<int?>(new[] { "blocksize", }, "Set the block size").SetDefault(0),
            new Emby.Ffmpeg.Model.Options.Definitions.OptionDef<int?>(new[] { "b", }, "Set the block size").SetDefault(0),
        });
        [Description("Set central frequency")]
        [DefaultValue(3000)]
        public double? frequency
        {
            // nameof ties the store key to the property name, so renaming this property also
            // renames the key and breaks its match with the "frequency" definition.
            get => Options.Double[nameof(frequency)];
            set => Options.Double[nameof(frequency)] = value;
        }
        [Description("Set central frequency")]
        [DefaultValue(3000)]
        public double? FrequencyAlias
        {
            // The short alias uses a literal key, so it has to stay equal to the "f" entry in
            // OptionDefinitions by hand.
            get => Options.Double["f"];
            set => Options.Double["f"] = value;
        }
        [Description("Set filter-width type")]
        [DefaultValue(3)]
        public width_typeEnum? width_type
        {
            // Casting int? to a nullable enum keeps null as null; an integer with no matching
            // member still casts without error and just shows no named member.
            get => (width_typeEnum?)Options.Int[nameof(width_type)];
            // Writes the enum's underlying integer, for example QFactor is stored as 3.
            set => Options.Int[nameof(width_type)] = (int?)value;
        }
        [Description("Set filter-width type")]
        [DefaultValue(3)]
        public tEnum? WidthUnitOption
        {
            // Reads the "t" key through tEnum; its values match width_typeEnum, yet it stays a
            // separate slot from width_type.
            get => (tEnum?)Options.Int["t"];
            set => Options.Int["t"] = (int?)value;
        }
        [Description("Set width")]
        [DefaultValue(0.5)]
        public double? width
        {
            // Width is read as a double; which unit it is in depends on the width type option,
            // which defaults to 3.
            get => Options.Double[nameof(width)];
            set => Options.Double[nameof(width)] = value;
        }
        [Description("Set width")]
        [DefaultValue(0.5)]
        public double? WidthAlias
        {
            get => Options.Double["w"];
            set => Options.Double["w"] = value;
        }
        [Description("Set gain")]
        [DefaultValue(0)]
        public double? gain
        {
            // Gain defaults to 0 in the definition table, stored as a double.
            get => Options.Double[nameof(gain)];
            set => Options.Double[nameof(gain)] = value;
        }
        [Description("Set gain")]
        [DefaultValue(0)]
        public double? GainAlias
        {
            // Short alias "g" keeps its own value, apart from the gain property.
            get => Options.Double["g"];
            set => Options.Double["g"] = value;
        }
        [Description("Set number of poles")]
        [DefaultValue(2)]
        public int? poles
        {
            // Poles is a plain integer with no enum wrapper; the definition's default is 2.
            get => Options.Int[nameof(poles)];
            set => Options.Int[nameof(poles)] = value;
        }
        [Description("Set number of poles")]
        [DefaultValue(2)]
        public int? PolesAlias
        {
            get => Options.Int["p"];
            set => Options.Int["p"] = value;
        }
        [Description("Set mix")]
        [DefaultValue(1)]
        public double? mix
        {
            // Mix defaults to 1 in the definition table.
            get => Options.Double[nameof(mix)];
            set => Options.Double[nameof(mix)] = value;
        }
        [Description("Set mix")]
        [DefaultValue(1)]
        public double? MixAlias
        {
            get => Options.Double["m"];
            set => Options.Double["m"] = value;
        }
        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public string channels
        {
            // Channels is free text whose default is null, so an unset list reads back as null
            // instead of an empty string.
            get => Options.String[nameof(channels)];
            set => Options.String[nameof(channels)] = value;
        }
        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public string ChannelsAlias
        {
            // Reads the "c" slot, which also defaults to null.
            get => Options.String["c"];
            set => Options.String["c"] = value;
        }
        [Description("Normalize coefficients")]
        [DefaultValue(false)]
        public bool? normalize
        {
            // A nullable bool, so null means unset, distinct from the default false.
            get => Options.Bool[nameof(normalize)];
            set => Options.Bool[nameof(normalize)] = value;
        }
        [Description("Normalize coefficients")]
        [DefaultValue(false)]
        public bool? NormalizeAlias
        {
            get => Options.Bool["n"];
            set => Options.Bool["n"] = value;
        }
        [Description("Set transform type")]
        [DefaultValue(0)]
        public transformEnum? transform
        {
            // Stored as an integer and viewed through transformEnum; the default 0 is DirectI.
            get => (transformEnum?)Options.Int[nameof(transform)];
            set => Options.Int[nameof(transform)] = (int?)value;
        }
        [Description("Set transform type")]
        [DefaultValue(0)]
        public aEnum? FilterFormOption
        {
            // The "a" key shares transform's members and values through aEnum.
            get => (aEnum?)Options.Int["a"];
            set => Options.Int["a"] = (int?)value;
        }
        [Description("Set filtering precision")]
        [DefaultValue(-1)]
        public precisionEnum? precision
        {
            // Reading the default -1 gives precisionEnum.auto through the cast.
            get => (precisionEnum?)Options.Int[nameof(precision)];
            set => Options.Int[nameof(precision)] = (int?)value;
        }
        [Description("Set filtering precision")]
        [DefaultValue(-1)]
        public rEnum? SampleFormatOption
        {
            // Uses rEnum, whose members equal precisionEnum's, for the "r" key.
            get => (rEnum?)Options.Int["r"];
            set => Options.Int["r"] = (int?)value;
        }
        [Description("Set the block size")]
        [DefaultValue(0)]
        public int? blocksize
        {
            // Block size is a plain integer option whose definition default is 0.
            get => Options.Int[nameof(blocksize)];
            set => Options.Int[nameof(blocksize)] = value;
        }
        [Description("Set the block size")]
        [DefaultValue(0)]
        public int? BlockSizeAlias
        {
            // Literal key "b" must match the last entry of OptionDefinitions.
            get => Options.Int["b"];
            set => Options.Int["b"] = value;
        }
    }
}
