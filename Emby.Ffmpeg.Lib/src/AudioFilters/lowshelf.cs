/*
 * Describes the audio filter registered under the key "lowshelf": one default audio input and one
 * default audio output accepting all sample formats, with slice threading and timeline on and
 * commands off. Its option table lists each setting twice, once under a long name and once under a
 * short name of one or two letters. The constructor hands the pins, flags and that table to
 * AudioFilterBase. Each typed property reads or writes only its own key in the inherited Options
 * store, and enum-typed settings are converted to and from int.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class lowshelf : AudioFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.FilteringParam;

        /// <summary>
        /// Transform choices typed for the short key "a". The explicit values 0 to 6 are what get
        /// stored, and they match transformEnum member for member.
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
            StateVariableFilterForm = 5,

            [Description("Zero-delay filter form")]
            ZeroDelayFilterForm = 6
        }

        /// <summary>
        /// Precision choices stored as ints. auto is -1, so a stored -1 reads back as auto, while 0
        /// to 3 name the fixed sample types in the descriptions.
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
        /// Same members and values as precisionEnum, typing the short key "r".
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
        /// The explicit values do not follow declaration order (Octave is 2, QFactor is 3), so the
        /// stored int picks the member, not its position. For example, a stored 3 reads back as
        /// QFactor.
        /// </summary>
        public enum tEnum
        {
            [Description("Hz")] Hertz = 1,

            [Description("Q-Factor")] QFactor = 3,

            [Description("Octave")] Octave = 2,

            [Description("Slope")] Slope = 4,

            [Description("KHz")] KiloHertz = 5
        }

        /// <summary>
        /// Transform choices 0 to 6 for the long key "transform". The table default is DirectFormI,
        /// stored as 0.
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
            StateVariableFilterForm = 5,

            [Description("Zero-delay filter form")]
            ZeroDelayFilterForm = 6
        }

        /// <summary>
        /// Same numbering as tEnum, typing the long key "width_type". Its table default is QFactor,
        /// stored as 3.
        /// </summary>
        public enum width_typeEnum
        {
            [Description("Hz")] Hertz = 1,

            [Description("Q-Factor")] QFactor = 3,

            [Description("Octave")] Octave = 2,

            [Description("Slope")] Slope = 4,

            [Description("KHz")] KiloHertz = 5
        }

        private const string ConstKey = "lowshelf";

        private const string ConstDescription = "Apply a low shelf filter";

        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin("default", 0, AllSampleFormats)
        };

        private static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin("default", 0, AllSampleFormats)
        };

        /// <summary>
        /// These three flags go to the base constructor unchanged.
        /// </summary>
        private const bool ConstSliceThreading = true;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        /// <summary>
        /// Shared by all instances. Each long and short pair carries the same description, default
        /// and bounds. For example, poles and p both default to 2 within 1 to 2, and mix and m both
        /// default to 1 within 0 to 1. Enum-typed settings are stored as ints, so their defaults
        /// are written as casts: (int) precisionEnum.auto gives -1.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefDouble("frequency", "Set central frequency", 100, DoubleMin, DoubleMax),
            new OptionDefDouble("f", "Set central frequency", 100, DoubleMin, DoubleMax),
            new OptionDefIntBoxed("width_type", "Set filter-width type", (int) width_typeEnum.QFactor),
            new OptionDefIntBoxed("t", "Set filter-width type", (int) tEnum.QFactor),
            new OptionDefDouble("width", "Set width", 0.5, DoubleMin, DoubleMax),
            new OptionDefDouble("w", "Set width", 0.5, DoubleMin, DoubleMax),
            new OptionDefDouble("gain", "Set gain", 0, DoubleMin, DoubleMax),
            new OptionDefDouble("g", "Set gain", 0, DoubleMin, DoubleMax),
            new OptionDefInt("poles", "Set number of poles", 2, 1, 2),
            new OptionDefInt("p", "Set number of poles", 2, 1, 2),
            new OptionDefDouble("mix", "Set mix", 1, 0, 1),
            new OptionDefDouble("m", "Set mix", 1, 0, 1),
            new OptionDefString("channels", "Set channels to filter", ""),
            new OptionDefString("c", "Set channels to filter", ""),
            new OptionDefBool("normalize", "Normalize coefficients", false),
            new OptionDefBool("n", "Normalize coefficients", false),
            new OptionDefIntBoxed("transform", "Set transform type", (int) transformEnum.DirectFormI),
            new OptionDefIntBoxed("a", "Set transform type", (int) aEnum.DirectFormI),
            new OptionDefIntBoxed("precision", "Set filtering precision", (int) precisionEnum.auto),
            new OptionDefIntBoxed("r", "Set filtering precision", (int) rEnum.auto),
            new OptionDefInt("blocksize", "Set the block size", 0, 0, 32768),
            new OptionDefInt("b", "Set the block size", 0, 0, 32768)
        };

        /// <summary>
        /// Every instance is built from the same static pins and option table.
        /// </summary>
        public lowshelf()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
                ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Reads the "frequency" entry as a double?. The key must match the name in
        /// OptionDefinitions exactly, since the lookup is by text. DefaultValue is metadata only
        /// and does not set the value.
        /// </summary>
        [Description("Set central frequency")]
        [DefaultValue(100)]
        public double? frequency
        {
            get => Options.Double["frequency"];
            set => Options.Double["frequency"] = value;
        }

        /// <summary>
        /// Reads and writes only the short key "f", never "frequency", so the two can hold
        /// different values.
        /// </summary>
        [Description("Set central frequency")]
        [DefaultValue(100)]
        public double? FrequencyAlias
        {
            get => Options.Double["f"];
            set => Options.Double["f"] = value;
        }

        /// <summary>
        /// Stored in Options.Int. The getter casts the int? back to the enum, and C# accepts any
        /// int there, so a stored value outside 1 to 5 gives an unnamed enum value rather than an
        /// error. Null stays null in both directions.
        /// </summary>
        [Description("Set filter-width type")]
        [DefaultValue((int) width_typeEnum.QFactor)]
        public width_typeEnum? width_type
        {
            get => (width_typeEnum?) Options.Int["width_type"];
            set => Options.Int["width_type"] = (int?) value;
        }

        /// <summary>
        /// Same conversion as width_type, but against the short key "t" and typed as tEnum.
        /// </summary>
        [Description("Set filter-width type")]
        [DefaultValue((int) tEnum.QFactor)]
        public tEnum? WidthTypeAlias
        {
            get => (tEnum?) Options.Int["t"];
            set => Options.Int["t"] = (int?) value;
        }

        /// <summary>
        /// The table default is 0.5, bounded only by DoubleMin and DoubleMax.
        /// </summary>
        [Description("Set width")]
        [DefaultValue(0.5)]
        public double? width
        {
            get => Options.Double["width"];
            set => Options.Double["width"] = value;
        }

        [Description("Set width")]
        [DefaultValue(0.5)]
        public double? WidthAlias
        {
            get => Options.Double["w"];
            set => Options.Double["w"] = value;
        }

        /// <summary>
        /// The table default is 0, bounded only by DoubleMin and DoubleMax.
        /// </summary>
        [Description("Set gain")]
        [DefaultValue(0)]
        public double? gain
        {
            get => Options.Double["gain"];
            set => Options.Double["gain"] = value;
        }

        [Description("Set gain")]
        [DefaultValue(0)]
        public double? GainAlias
        {
            get => Options.Double["g"];
            set => Options.Double["g"] = value;
        }

        /// <summary>
        /// The table allows 1 or 2 with a default of 2. This setter passes the value straight to
        /// Options.Int and adds no check of its own.
        /// </summary>
        [Description("Set number of poles")]
        [DefaultValue(2)]
        public int? poles
        {
            get => Options.Int["poles"];
            set => Options.Int["poles"] = value;
        }

        [Description("Set number of poles")]
        [DefaultValue(2)]
        public int? PolesAlias
        {
            get => Options.Int["p"];
            set => Options.Int["p"] = value;
        }

        /// <summary>
        /// The table bounds are 0 to 1, with a default of 1.
        /// </summary>
        [Description("Set mix")]
        [DefaultValue(1)]
        public double? mix
        {
            get => Options.Double["mix"];
            set => Options.Double["mix"] = value;
        }

        [Description("Set mix")]
        [DefaultValue(1)]
        public double? MixAlias
        {
            get => Options.Double["m"];
            set => Options.Double["m"] = value;
        }

        /// <summary>
        /// Returns the string entry as stored. The table default for this key is an empty string,
        /// and the attribute here does not feed that table.
        /// </summary>
        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public string channels
        {
            get => Options.String["channels"];
            set => Options.String["channels"] = value;
        }

        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public string ChannelsAlias
        {
            get => Options.String["c"];
            set => Options.String["c"] = value;
        }

        /// <summary>
        /// A nullable bool from Options.Bool; the table default is false.
        /// </summary>
        [Description("Normalize coefficients")]
        [DefaultValue(false)]
        public bool? normalize
        {
            get => Options.Bool["normalize"];
            set => Options.Bool["normalize"] = value;
        }

        [Description("Normalize coefficients")]
        [DefaultValue(false)]
        public bool? NormalizeAlias
        {
            get => Options.Bool["n"];
            set => Options.Bool["n"] = value;
        }

        /// <summary>
        /// Stored as an int from 0 to 6 following transformEnum. A null value is written as a null
        /// int.
        /// </summary>
        [Description("Set transform type")]
        [DefaultValue((int) transformEnum.DirectFormI)]
        public transformEnum? transform
        {
            get => (transformEnum?) Options.Int["transform"];
            set => Options.Int["transform"] = (int?) value;
        }

        /// <summary>
        /// Uses the short key "a", typed as aEnum. Because aEnum shares transformEnum's numbering,
        /// the same int names the same form under either key.
        /// </summary>
        [Description("Set transform type")]
        [DefaultValue((int) aEnum.DirectFormI)]
        public aEnum? TransformAlias
        {
            get => (aEnum?) Options.Int["a"];
            set => Options.Int["a"] = (int?) value;
        }

        /// <summary>
        /// The default is auto, stored as -1, and the cast maps -1 back to precisionEnum.auto.
        /// </summary>
        [Description("Set filtering precision")]
        [DefaultValue((int) precisionEnum.auto)]
        public precisionEnum? precision
        {
            get => (precisionEnum?) Options.Int["precision"];
            set => Options.Int["precision"] = (int?) value;
        }

        /// <summary>
        /// Same conversion as precision, against the short key "r".
        /// </summary>
        [Description("Set filtering precision")]
        [DefaultValue((int) rEnum.auto)]
        public rEnum? PrecisionAlias
        {
            get => (rEnum?) Options.Int["r"];
            set => Options.Int["r"] = (int?) value;
        }

        /// <summary>
        /// The table range is 0 to 32768, with a default of 0.
        /// </summary>
        [Description("Set the block size")]
        [DefaultValue(0)]
        public int? blocksize
        {
            get => Options.Int["blocksize"];
            set => Options.Int["blocksize"] = value;
        }

        /// <summary>
        /// Reads and writes only the short key "b".
        /// </summary>
        [Description("Set the block size")]
        [DefaultValue(0)]
        public int? BlockSizeAlias
        {
            get => Options.Int["b"];
            set => Options.Int["b"] = value;
        }
    }
}
