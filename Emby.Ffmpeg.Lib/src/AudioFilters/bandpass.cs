/*
 * Describes a two-pole band-pass filter and exposes its options as typed properties. Each long
 * option name in OptionDefinitions is followed by a short alias built with OptionDefSameAsNamed,
 * such as "f" for "frequency", except "csg", which has none. The class has one property for each
 * long name and a second property for each alias. Each alias property reads and writes its own
 * short key in the Options store, not the long key. Enum-typed properties store the enum's
 * underlying int, so every enum member value must match the number of its entry in the related
 * EnumValueCollection.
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
    public sealed class bandpass : AudioFilterBase
    {
        /// <summary>
        /// Values 0 to 6 match the "transform" entries and its declared range of 0 to 6; the
        /// default of 0 is direct form I.
        /// </summary>
        public enum transformEnum
        {
            [Description("Direct form I")] di = 0,
            [Description("Direct form II")] dii = 1,
            [Description("Transposed direct form I")] tdi = 2,
            [Description("Transposed direct form II")] tdii = 3,
            [Description("Lattice-ladder form")] latt = 4,
            [Description("State variable filter form")] svf = 5,
            [Description("Zero-delay filter form")] zdf = 6
        }

        /// <summary>
        /// The value -1 for auto matches both the default and the lower bound of the "precision"
        /// definition, whose range is -1 to 3.
        /// </summary>
        public enum precisionEnum
        {
            [Description("Automatic")] auto = -1,
            [Description("Signed 16-bit")] Signed16Bit = 0,
            [Description("Signed 32-bit")] Signed32Bit = 1,
            [Description("Floating-point single")] FloatSingle = 2,
            [Description("Floating-point double")] FloatDouble = 3
        }

        /// <summary>
        /// Members are listed out of numeric order, but each has an explicit value, so QFactor
        /// still stores 3, the "q" entry and the default. Octave stores 2, the "o" entry.
        /// </summary>
        public enum width_typeEnum
        {
            [Description("Hz")] Hertz = 1,
            [Description("Q-Factor")] QFactor = 3,
            [Description("Octave")] Octave = 2,
            [Description("Slope")] Slope = 4,
            [Description("KHz")] KiloHertz = 5
        }

        /// <summary>
        /// Mirrors transformEnum value for value, for example 5 for the state variable form in
        /// both. FilterForm uses it with the "a" alias key.
        /// </summary>
        public enum aEnum
        {
            [Description("Direct form I")] DirectFormI = 0,
            [Description("Direct form II")] DirectFormII = 1,
            [Description("Transposed direct form I")] TransposedDirectFormI = 2,
            [Description("Transposed direct form II")] TransposedDirectFormII = 3,
            [Description("Lattice-ladder form")] latt = 4,
            [Description("State variable filter form")] StateVariable = 5,
            [Description("Zero-delay filter form")] ZeroDelay = 6
        }

        /// <summary>
        /// Mirrors precisionEnum value for value and is used by RequestedPrecision with the "r"
        /// alias key.
        /// </summary>
        public enum rEnum
        {
            [Description("Automatic")] auto = -1,
            [Description("Signed 16-bit")] Signed16Bit = 0,
            [Description("Signed 32-bit")] Signed32Bit = 1,
            [Description("Floating-point single")] FloatSingle = 2,
            [Description("Floating-point double")] FloatDouble = 3
        }

        /// <summary>
        /// Mirrors width_typeEnum value for value and is used by WidthUnit with the "t" alias key.
        /// </summary>
        public enum tEnum
        {
            [Description("Hz")] Hertz = 1,
            [Description("Q-Factor")] QFactor = 3,
            [Description("Octave")] Octave = 2,
            [Description("Slope")] Slope = 4,
            [Description("KHz")] KiloHertz = 5
        }

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;

        private const string ConstKey = "bandpass";
        private const string ConstDescription = "Apply a two-pole Butterworth band-pass filter";

        /// <summary>
        /// A single input pin at index 0 that accepts planar float or planar double samples. The
        /// output pin below offers the same two formats.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
            { new AudioInputPin("default", 0, SampleFormats.fltp, SampleFormats.dblp) };

        private static readonly OutputPin[] ConstOutputs =
            { new AudioOutputPin("default", 0, SampleFormats.fltp, SampleFormats.dblp) };

        /// <summary>
        /// Slice threading and timeline support are enabled for this filter, and runtime commands
        /// are not.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// The constructor passes the constants and the static OptionDefinitions to the base class.
        /// OptionDefinitions is initialized before the first instance is built, so the base never
        /// receives null.
        /// </summary>
        public bandpass() :
            base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
                ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Each alias carries the definition type of its target, for example
        /// typeof(OptionDefDouble) for "f" and "frequency". A changed target type must be changed
        /// in the alias too. Numeric bounds: width_type 1 to 5, transform 0 to 6, precision -1 to
        /// 3, blocksize 0 to 32768.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefDouble("frequency", "set central frequency", 3000.0,
                AvOptionFlags.AudioParam | AvOptionFlags.Filtering, double.MinValue, double.MaxValue),

            new OptionDefSameAsNamed("f", "frequency", typeof(OptionDefDouble)),

            new OptionDefEnum("width_type", "set filter-width type", 3,
                AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 1, 5, null,
                new EnumValueCollection
                {
                    { 3, "q", "Q-factor", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                    { 2, "o", "octave", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                    { 4, "s", "slope", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                    { 1, "h", "hertz", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                    { 5, "k", "kilohertz", AvOptionFlags.AudioParam | AvOptionFlags.Filtering }
                }),

            new OptionDefSameAsNamed("t", "width_type", typeof(OptionDefEnum)),

            new OptionDefDouble("width", "set width", 0.5, AvOptionFlags.AudioParam | AvOptionFlags.Filtering,
                double.MinValue, double.MaxValue),

            new OptionDefSameAsNamed("w", "width", typeof(OptionDefDouble)),

            new OptionDefBool("csg", "use constant skirt gain", false, AvOptionFlags.AudioParam | AvOptionFlags.Filtering),

            new OptionDefDouble("mix", "set mix", 1.0, AvOptionFlags.AudioParam | AvOptionFlags.Filtering, double.MinValue,
                double.MaxValue),

            new OptionDefSameAsNamed("m", "mix", typeof(OptionDefDouble)),

            new OptionDefString("channels", "set channels to filter", null, AvOptionFlags.AudioParam | AvOptionFlags.Filtering),

            new OptionDefSameAsNamed("c", "channels", typeof(OptionDefString)),

            new OptionDefBool("normalize", "normalize coefficients", false, AvOptionFlags.AudioParam | AvOptionFlags.Filtering),

            new OptionDefSameAsNamed("n", "normalize", typeof(OptionDefBool)),

            new OptionDefEnum("transform", "set transform type", 0, AvOptionFlags.AudioParam | AvOptionFlags.Filtering,
                0, 6, null,
                new EnumValueCollection
                {
                    { 3, "tdii", "transposed direct form II", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                    { 5, "svf", "state variable filter form", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                    { 2, "tdi", "transposed direct form I", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                    { 4, "latt", "lattice-ladder form", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                    { 0, "di", "direct form I", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                    { 1, "dii", "direct form II", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                    { 6, "zdf", "zero-delay filter form", AvOptionFlags.AudioParam | AvOptionFlags.Filtering }
                }),

            new OptionDefSameAsNamed("a", "transform", typeof(OptionDefEnum)),

            new OptionDefEnum("precision", "set filtering precision", -1,
                AvOptionFlags.AudioParam | AvOptionFlags.Filtering, -1, 3, null,
                new EnumValueCollection
                {
                    { 0, "s16", "16-bit integers", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                    { -1, "auto", "automatic selection", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                    { 2, "f32", "32-bit floats", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                    { 3, "f64", "64-bit floats", AvOptionFlags.AudioParam | AvOptionFlags.Filtering },
                    { 1, "s32", "32-bit integers", AvOptionFlags.AudioParam | AvOptionFlags.Filtering }
                }),

            new OptionDefSameAsNamed("r", "precision", typeof(OptionDefEnum)),

            new OptionDefInt("blocksize", "set the block size", 0,
                AvOptionFlags.AudioParam | AvOptionFlags.Filtering, 0, 32768),

            new OptionDefSameAsNamed("b", "blocksize", typeof(OptionDefInt)),
        };

        /// <summary>
        /// The definition sets the range from double.MinValue to double.MaxValue, so the definition
        /// itself puts no limit on this value. The default is 3000.
        /// </summary>
        [Description("Set central frequency")]
        [DefaultValue(3000)]
        public double? frequency
        {
            get => Options.Double["frequency"];

            set => Options.Double["frequency"] = value;
        }

        /// <summary>
        /// Reads and writes the alias key "f" rather than "frequency", so this value is stored
        /// separately from the frequency property in the Options store.
        /// </summary>
        [Description("Set central frequency")]
        [DefaultValue(3000)]
        public double? CentralFrequency
        {
            get => Options.Double["f"];

            set => Options.Double["f"] = value;
        }

        /// <summary>
        /// A cast from int to an enum does not check the value, so a stored int with no matching
        /// member is returned as an unnamed width_typeEnum value.
        /// </summary>
        [Description("Set filter-width type")]
        [DefaultValue(3)]
        public width_typeEnum? width_type
        {
            get => (width_typeEnum?)Options.Int["width_type"];

            set => Options.Int["width_type"] = (int?)value;
        }

        /// <summary>
        /// Stores under the alias key "t" with the same numbering as width_type, for example 3 for
        /// QFactor.
        /// </summary>
        [Description("Set filter-width type")]
        [DefaultValue(3)]
        public tEnum? WidthUnit
        {
            get => (tEnum?)Options.Int["t"];

            set => Options.Int["t"] = (int?)value;
        }

        /// <summary>
        /// The default of 0.5 is read in the unit chosen by width_type; with the default width_type
        /// of 3 that unit is the Q-factor.
        /// </summary>
        [Description("Set width")]
        [DefaultValue(0.5)]
        public double? width
        {
            get => Options.Double["width"];

            set => Options.Double["width"] = value;
        }

        /// <summary>
        /// Stores under the alias key "w", separately from the width property.
        /// </summary>
        [Description("Set width")]
        [DefaultValue(0.5)]
        public double? Bandwidth
        {
            get => Options.Double["w"];

            set => Options.Double["w"] = value;
        }

        /// <summary>
        /// The only option with no short alias, so it has just this one property.
        /// </summary>
        [Description("Use constant skirt gain")]
        [DefaultValue(false)]
        public bool? csg
        {
            get => Options.Bool["csg"];

            set => Options.Bool["csg"] = value;
        }

        /// <summary>
        /// The default of 1.0 matches the DefaultValue of 1 on this property, and the definition
        /// sets no bounds on the value.
        /// </summary>
        [Description("Set mix")]
        [DefaultValue(1)]
        public double? mix
        {
            get => Options.Double["mix"];

            set => Options.Double["mix"] = value;
        }

        /// <summary>
        /// Stores under the alias key "m", separately from the mix property.
        /// </summary>
        [Description("Set mix")]
        [DefaultValue(1)]
        public double? MixLevel
        {
            get => Options.Double["m"];

            set => Options.Double["m"] = value;
        }

        /// <summary>
        /// A string option whose default is null, so the accessors pass it through without
        /// conversion.
        /// </summary>
        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public string channels
        {
            get => Options.String["channels"];

            set => Options.String["channels"] = value;
        }

        /// <summary>
        /// Stores under the alias key "c", separately from the channels property.
        /// </summary>
        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public string ChannelList
        {
            get => Options.String["c"];

            set => Options.String["c"] = value;
        }

        [Description("Normalize coefficients")]
        [DefaultValue(false)]
        public bool? normalize
        {
            get => Options.Bool["normalize"];

            set => Options.Bool["normalize"] = value;
        }

        /// <summary>
        /// Stores under the alias key "n", separately from the normalize property.
        /// </summary>
        [Description("Normalize coefficients")]
        [DefaultValue(false)]
        public bool? NormalizeCoefficients
        {
            get => Options.Bool["n"];

            set => Options.Bool["n"] = value;
        }

        /// <summary>
        /// Converts through int? so that null stays null. Setting DirectFormII stores 1, the "dii"
        /// entry.
        /// </summary>
        [Description("Set transform type")]
        [DefaultValue(0)]
        public transformEnum? transform
        {
            get => (transformEnum?)Options.Int["transform"];

            set => Options.Int["transform"] = (int?)value;
        }

        /// <summary>
        /// Stores under the alias key "a" using aEnum, whose numbers equal those of transformEnum.
        /// </summary>
        [Description("Set transform type")]
        [DefaultValue(0)]
        public aEnum? FilterForm
        {
            get => (aEnum?)Options.Int["a"];

            set => Options.Int["a"] = (int?)value;
        }

        /// <summary>
        /// Setting auto stores -1, which is also the default and the lowest value the definition
        /// allows.
        /// </summary>
        [Description("Set filtering precision")]
        [DefaultValue(-1)]
        public precisionEnum? precision
        {
            get => (precisionEnum?)Options.Int["precision"];

            set => Options.Int["precision"] = (int?)value;
        }

        /// <summary>
        /// Stores under the alias key "r" using rEnum, whose numbers equal those of precisionEnum.
        /// </summary>
        [Description("Set filtering precision")]
        [DefaultValue(-1)]
        public rEnum? RequestedPrecision
        {
            get => (rEnum?)Options.Int["r"];

            set => Options.Int["r"] = (int?)value;
        }

        /// <summary>
        /// The definition limits the value to the range 0 to 32768, and the default is 0.
        /// </summary>
        [Description("Set the block size")]
        [DefaultValue(0)]
        public int? blocksize
        {
            get => Options.Int["blocksize"];

            set => Options.Int["blocksize"] = value;
        }

        /// <summary>
        /// Stores under the alias key "b", separately from the blocksize property, and follows the
        /// same 0 to 32768 range.
        /// </summary>
        [Description("Set the block size")]
        [DefaultValue(0)]
        public int? BlockSizeShort
        {
            get => Options.Int["b"];

            set => Options.Int["b"] = value;
        }
    }
}
