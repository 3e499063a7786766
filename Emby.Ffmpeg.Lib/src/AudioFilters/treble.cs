/*
 * Describes the "treble" audio filter as data: a fixed key and description, one FLTP input and
 * output pin, threading and timeline flags, and a table of option definitions built once for the
 * type. Each instance's typed properties read and write its option values through the base class's
 * Options indexers, using the option names from the table as keys. Every option appears twice,
 * under a long name and a one-letter alias, and each has its own key and its own property. Integer
 * options with a fixed set of values are exposed through nested enums whose numbers match the
 * option ranges.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Boost or cut upper frequencies
    /// </summary>
    [Serializable]
    public sealed class treble : AudioFilterBase
    {
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = (Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering);
        private const string ConstKey = "treble";
        private const string ConstDescription = "Boost or cut upper frequencies";
        /// <summary>
        /// Exactly one audio input, named "default" at index 0, accepted only as FLTP; the output
        /// pin below declares the same name, index and format.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] { new AudioInputPin("default", 0, new Media.Model.Enums.SampleFormats[] { Media.Model.Enums.SampleFormats.FLTP }) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new AudioOutputPin("default", 0, new Media.Model.Enums.SampleFormats[] { Media.Model.Enums.SampleFormats.FLTP }) };
        /// <summary>
        /// Slice threading and timeline are declared on and commands off; these flags go to the
        /// base constructor unchanged, together with the pins and options.
        /// </summary>
        private const Boolean ConstSliceThreading = true;
        private const Boolean ConstTimeline = true;
        private const Boolean ConstCommands = false;

        /// <summary>
        /// All instances share the same static pin arrays and OptionDefinitions. The language runs
        /// the static constructor before this constructor, so OptionDefinitions is already filled
        /// when it is passed to the base.
        /// </summary>
        public treble() :
            base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }



        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// The static pin array initializers run before this body, and this body runs once, before
        /// the first instance is created or a static member is used.
        /// </summary>
        static treble()
        {
            // Each entry gives name, help text, default and flags, plus minimum and maximum for
            // numeric types. For example, width_type defaults to 3 within 1 to 5, which is QFactor
            // in width_typeEnum, and precision defaults to -1, the auto member of precisionEnum.
            // Each long name is followed by its alias with the same default, flags and range, so a
            // change to one entry has to be copied to its pair and to the DefaultValue attribute
            // on the matching property. Every entry carries Runtime as well as AudioParam and
            // Filtering.
            OptionDefinitions = new OptionDefCollection
            {
                new OptionDefDouble("frequency", "Set central frequency", 3000, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime, 0, 999999),
                new OptionDefDouble("f", "Set central frequency", 3000, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime, 0, 999999),
                new OptionDefInt("width_type", "Set filter-width type", 3, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime, 1, 5),
                new OptionDefInt("t", "Set filter-width type", 3, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime, 1, 5),
                new OptionDefDouble("width", "Set width", 0.5, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime, 0, 99999),
                new OptionDefDouble("w", "Set width", 0.5, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime, 0, 99999),
                new OptionDefDouble("gain", "Set gain", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime, -900000000000, 900000000000),
                new OptionDefDouble("g", "Set gain", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime, -900000000000, 900000000000),
                new OptionDefInt("poles", "Set number of poles", 2, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime, 1, 2),
                new OptionDefInt("p", "Set number of poles", 2, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime, 1, 2),
                new OptionDefDouble("mix", "Set mix", 1, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime, 0, 1),
                new OptionDefDouble("m", "Set mix", 1, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime, 0, 1),
                new OptionDefString("channels", "Set channels to filter", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime),
                new OptionDefString("c", "Set channels to filter", null, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime),
                new OptionDefBool("normalize", "Normalize coefficients", false, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime),
                new OptionDefBool("n", "Normalize coefficients", false, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime),
                new OptionDefInt("transform", "Set transform type", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime, 0, 6),
                new OptionDefInt("a", "Set transform type", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime, 0, 6),
                new OptionDefInt("precision", "Set filtering precision", -1, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime, -1, 3),
                new OptionDefInt("r", "Set filtering precision", -1, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime, -1, 3),
                new OptionDefInt("blocksize", "Set the block size", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime, 0, 32768),
                new OptionDefInt("b", "Set the block size", 0, Emby.Ffmpeg.Model.Enums.AvOptionFlags.AudioParam | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | Emby.Ffmpeg.Model.Enums.AvOptionFlags.Runtime, 0, 32768),
            };
        }

        ///<summary>Set central frequency</summary>
        [Description("Set central frequency")]
        [DefaultValue(3000)]
        public Double? frequency
        {
            // Returns whatever Options.Double holds for "frequency". The DefaultValue of 3000 only
            // repeats the table default and is not read by this getter or setter.
            get { return Options.Double["frequency"]; }
            set { Options.Double["frequency"] = value; }
        }
        ///<summary>Set central frequency</summary>
        [Description("Set central frequency")]
        [DefaultValue(3000)]
        public Double? CentralFrequencyHz
        {
            // Uses the alias key "f", a separate entry from "frequency"; nothing in this class
            // copies a value between the two keys.
            get { return Options.Double["f"]; }
            set { Options.Double["f"] = value; }
        }

        ///<summary>Set filter-width type</summary>
        [Description("Set filter-width type")]
        [DefaultValue(3)]
        public width_typeEnum? width_type
        {
            // Enum.ToObject does not check that the number names a member, so a stored 7 would
            // come back as an unnamed width_typeEnum value; null stays null. Example: a stored 3
            // returns QFactor and a stored 2 returns Octave.
            get { Int32? value = Options.Int["width_type"]; return (value.HasValue ? (width_typeEnum?)Enum.ToObject(typeof(width_typeEnum), value.Value) : null); }
            // Convert.ToInt32 on the boxed enum yields its underlying number, so Octave is stored
            // as 2 and KiloHertz as 5. Assigning null stores null, not the default of 3.
            set { Options.Int["width_type"] = value != null ? (Int32?)Convert.ToInt32(value) : null; }
        }

        ///<summary>Set filter-width type</summary>
        [Description("Set filter-width type")]
        [DefaultValue(3)]
        public tEnum? WidthUnit
        {
            // Same conversion as width_type, but against the "t" key and tEnum. tEnum has the same
            // members and numbers as width_typeEnum but is a distinct type, so a value of one
            // needs a cast before it can be assigned to the other.
            get { Int32? value = Options.Int["t"]; return (value.HasValue ? (tEnum?)Enum.ToObject(typeof(tEnum), value.Value) : null); }
            // WidthUnit = tEnum.Hertz stores 1 under "t".
            set { Options.Int["t"] = value != null ? (Int32?)Convert.ToInt32(value) : null; }
        }

        ///<summary>Set width</summary>
        [Description("Set width")]
        [DefaultValue(0.5)]
        public Double? width
        {
            // This setter does not check the 0 to 99999 range from OptionDefinitions; that limit
            // lives only in the definition, which has a default of 0.5.
            get { return Options.Double["width"]; }
            set { Options.Double["width"] = value; }
        }
        ///<summary>Set width</summary>
        [Description("Set width")]
        [DefaultValue(0.5)]
        public Double? FilterWidth
        {
            // Alias of width under key "w", with the same default and range.
            get { return Options.Double["w"]; }
            set { Options.Double["w"] = value; }
        }

        ///<summary>Set gain</summary>
        [Description("Set gain")]
        [DefaultValue(0)]
        public Double? gain
        {
            // The only option here that may be negative; the definition allows -900000000000 to
            // 900000000000, with a default of 0.
            get { return Options.Double["gain"]; }
            set { Options.Double["gain"] = value; }
        }
        ///<summary>Set gain</summary>
        [Description("Set gain")]
        [DefaultValue(0)]
        public Double? GainLevel
        {
            // Alias "g" for gain, read and written independently of the "gain" key.
            get { return Options.Double["g"]; }
            set { Options.Double["g"] = value; }
        }

        ///<summary>Set number of poles</summary>
        [Description("Set number of poles")]
        [DefaultValue(2)]
        public Int32? poles
        {
            // The definition limits poles to 1 or 2, with a default of 2; this setter passes any
            // Int32 through unchecked.
            get { return Options.Int["poles"]; }
            set { Options.Int["poles"] = value; }
        }
        ///<summary>Set number of poles</summary>
        [Description("Set number of poles")]
        [DefaultValue(2)]
        public Int32? PoleCount
        {
            // Alias "p" for poles, with the same 1 to 2 range.
            get { return Options.Int["p"]; }
            set { Options.Int["p"] = value; }
        }

        ///<summary>Set mix</summary>
        [Description("Set mix")]
        [DefaultValue(1)]
        public Double? mix
        {
            // Bounded 0 to 1 in the definition, with a default of 1 at the upper limit.
            get { return Options.Double["mix"]; }
            set { Options.Double["mix"] = value; }
        }
        ///<summary>Set mix</summary>
        [Description("Set mix")]
        [DefaultValue(1)]
        public Double? MixLevel
        {
            // Alias "m" for mix.
            get { return Options.Double["m"]; }
            set { Options.Double["m"] = value; }
        }

        ///<summary>Set channels to filter</summary>
        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public String channels
        {
            // The only string option; its default is null, and the setter stores the string
            // exactly as given, including null.
            get { return Options.String["channels"]; }
            set { Options.String["channels"] = value; }
        }
        ///<summary>Set channels to filter</summary>
        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public String ChannelSelection
        {
            // Alias "c" for channels.
            get { return Options.String["c"]; }
            set { Options.String["c"] = value; }
        }

        ///<summary>Normalize coefficients</summary>
        [Description("Normalize coefficients")]
        [DefaultValue(false)]
        public Boolean? normalize
        {
            // Boolean? lets a caller store null as well as true or false; the definition's default
            // is false.
            get { return Options.Bool["normalize"]; }
            set { Options.Bool["normalize"] = value; }
        }
        ///<summary>Normalize coefficients</summary>
        [Description("Normalize coefficients")]
        [DefaultValue(false)]
        public Boolean? NormalizeCoefficients
        {
            // Alias "n" for normalize.
            get { return Options.Bool["n"]; }
            set { Options.Bool["n"] = value; }
        }

        ///<summary>Set transform type</summary>
        [Description("Set transform type")]
        [DefaultValue(0)]
        public transformEnum? transform
        {
            // Stored integers map to transformEnum through Enum.ToObject without validation. For
            // example, 3 gives TransposedDirectFormII and the default 0 gives DirectFormI.
            get { Int32? value = Options.Int["transform"]; return (value.HasValue ? (transformEnum?)Enum.ToObject(typeof(transformEnum), value.Value) : null); }
            // Stores the underlying number, for example 6 for ZeroDelay.
            set { Options.Int["transform"] = value != null ? (Int32?)Convert.ToInt32(value) : null; }
        }

        ///<summary>Set transform type</summary>
        [Description("Set transform type")]
        [DefaultValue(0)]
        public aEnum? FilterForm
        {
            // Alias "a" backed by aEnum, whose numbers equal those of transformEnum.
            get { Int32? value = Options.Int["a"]; return (value.HasValue ? (aEnum?)Enum.ToObject(typeof(aEnum), value.Value) : null); }
            set { Options.Int["a"] = value != null ? (Int32?)Convert.ToInt32(value) : null; }
        }

        ///<summary>Set filtering precision</summary>
        [Description("Set filtering precision")]
        [DefaultValue(-1)]
        public precisionEnum? precision
        {
            // The range starts at -1, so the default maps to auto; a stored 2 reads back as f32.
            get { Int32? value = Options.Int["precision"]; return (value.HasValue ? (precisionEnum?)Enum.ToObject(typeof(precisionEnum), value.Value) : null); }
            // precisionEnum.f64 is stored as 3; null stores null.
            set { Options.Int["precision"] = value != null ? (Int32?)Convert.ToInt32(value) : null; }
        }

        ///<summary>Set filtering precision</summary>
        [Description("Set filtering precision")]
        [DefaultValue(-1)]
        public rEnum? ProcessingPrecision
        {
            // Alias "r" backed by rEnum, which has the same numbers as precisionEnum.
            get { Int32? value = Options.Int["r"]; return (value.HasValue ? (rEnum?)Enum.ToObject(typeof(rEnum), value.Value) : null); }
            set { Options.Int["r"] = value != null ? (Int32?)Convert.ToInt32(value) : null; }
        }

        ///<summary>Set the block size</summary>
        [Description("Set the block size")]
        [DefaultValue(0)]
        public Int32? blocksize
        {
            // Range 0 to 32768 in the definition, with a default of 0; not checked here.
            get { return Options.Int["blocksize"]; }
            set { Options.Int["blocksize"] = value; }
        }
        ///<summary>Set the block size</summary>
        [Description("Set the block size")]
        [DefaultValue(0)]
        public Int32? BlockSamples
        {
            // Alias "b" for blocksize.
            get { return Options.Int["b"]; }
            set { Options.Int["b"] = value; }
        }

        /// <summary>
        /// Members are declared out of numeric order (QFactor 3 before Octave 2), but each has an
        /// explicit value, so stored integers map by value, not position. The values 1 to 5 cover
        /// exactly the width_type range.
        /// </summary>
        public enum width_typeEnum
        {
            ///<summary>Hz</summary>
            [Description("Hz")]
            Hertz = 1,
            ///<summary>Q-Factor</summary>
            [Description("Q-Factor")]
            QFactor = 3,
            ///<summary>Octave</summary>
            [Description("Octave")]
            Octave = 2,
            ///<summary>Slope</summary>
            [Description("Slope")]
            Slope = 4,
            ///<summary>KHz</summary>
            [Description("KHz")]
            KiloHertz = 5,
        }

        /// <summary>
        /// A copy of width_typeEnum for the "t" alias; a change to either must be mirrored so both
        /// properties offer the same choices.
        /// </summary>
        public enum tEnum
        {
            ///<summary>Hz</summary>
            [Description("Hz")]
            Hertz = 1,
            ///<summary>Q-Factor</summary>
            [Description("Q-Factor")]
            QFactor = 3,
            ///<summary>Octave</summary>
            [Description("Octave")]
            Octave = 2,
            ///<summary>Slope</summary>
            [Description("Slope")]
            Slope = 4,
            ///<summary>KHz</summary>
            [Description("KHz")]
            KiloHertz = 5,
        }

        /// <summary>
        /// Backs FilterForm. The values 0 to 6 match the "a" option's range exactly, and every
        /// number is explicit, so reordering members would not change what is stored.
        /// </summary>
        public enum aEnum
        {
            ///<summary>Direct form I</summary>
            [Description("Direct form I")]
            DirectFormI = 0,
            ///<summary>Direct form II</summary>
            [Description("Direct form II")]
            DirectFormII = 1,
            ///<summary>Transposed direct form I</summary>
            [Description("Transposed direct form I")]
            TransposedDirectFormI = 2,
            ///<summary>Transposed direct form II</summary>
            [Description("Transposed direct form II")]
            TransposedDirectFormII = 3,
            ///<summary>Lattice-ladder form</summary>
            [Description("Lattice-ladder form")]
            latt = 4,
            ///<summary>State variable filter form</summary>
            [Description("State variable filter form")]
            StateVariable = 5,
            ///<summary>Zero-delay filter form</summary>
            [Description("Zero-delay filter form")]
            ZeroDelay = 6,
        }

        /// <summary>
        /// Backs transform and matches aEnum member for member, value 4 included.
        /// </summary>
        public enum transformEnum
        {
            ///<summary>Direct form I</summary>
            [Description("Direct form I")]
            DirectFormI = 0,
            ///<summary>Direct form II</summary>
            [Description("Direct form II")]
            DirectFormII = 1,
            ///<summary>Transposed direct form I</summary>
            [Description("Transposed direct form I")]
            TransposedDirectFormI = 2,
            ///<summary>Transposed direct form II</summary>
            [Description("Transposed direct form II")]
            TransposedDirectFormII = 3,
            ///<summary>Lattice-ladder form</summary>
            [Description("Lattice-ladder form")]
            latt = 4,
            ///<summary>State variable filter form</summary>
            [Description("State variable filter form")]
            StateVariable = 5,
            ///<summary>Zero-delay filter form</summary>
            [Description("Zero-delay filter form")]
            ZeroDelay = 6,
        }

        /// <summary>
        /// The values -1 to 3 cover exactly the precision range, with auto at -1 as the default.
        /// </summary>
        public enum precisionEnum
        {
            ///<summary>Automatic</summary>
            [Description("Automatic")]
            auto = (-1),
            ///<summary>Signed 16-bit</summary>
            [Description("Signed 16-bit")]
            s16 = 0,
            ///<summary>Signed 32-bit</summary>
            [Description("Signed 32-bit")]
            s32 = 1,
            ///<summary>Floating-point single</summary>
            [Description("Floating-point single")]
            f32 = 2,
            ///<summary>Floating-point double</summary>
            [Description("Floating-point double")]
            f64 = 3,
        }

        /// <summary>
        /// A copy of precisionEnum for the "r" alias.
        /// </summary>
        public enum rEnum
        {
            ///<summary>Automatic</summary>
            [Description("Automatic")]
            auto = (-1),
            ///<summary>Signed 16-bit</summary>
            [Description("Signed 16-bit")]
            s16 = 0,
            ///<summary>Signed 32-bit</summary>
            [Description("Signed 32-bit")]
            s32 = 1,
            ///<summary>Floating-point single</summary>
            [Description("Floating-point single")]
            f32 = 2,
            ///<summary>Floating-point double</summary>
            [Description("Floating-point double")]
            f64 = 3,
        }
    }
}
