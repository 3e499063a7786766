/*
 * Exposes the equalizer audio filter as a typed object whose properties each read or write one
 * entry of the inherited Options store by option key. Every setting appears twice: once under a
 * long key such as "frequency" and once as an alias property under a short key such as "f".
 * Enum-typed settings are stored as nullable ints and cast back on read. The static
 * OptionDefinitions collection declares the same keys with their defaults, flags and allowed
 * ranges. The constructor passes that collection to AudioFilterBase, together with the filter key,
 * description, signed 16-bit pins and capability flags.
 */
using System;

using Emby.Media.Model.Enums;

using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Filter Name: equalizer
    /// Description: Apply two-pole peaking equalization (EQ) filter
    /// </summary>
    [Serializable]
    public sealed class equalizer : AudioFilterBase
    {
        /// <summary>
        /// Flag set shared by every option definition below; only the blocksize pair adds ReadOnly
        /// on top of it.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        /// <summary>
        /// set central frequency
        /// </summary>
        [Description("Set central frequency")]
        [DefaultValue(0)]
        public double? frequency
        {
            get
            {
                // Returns whatever the store holds under "frequency"; the declared range of 0 to
                // 999999 and default of 0 are not applied by this getter.
                return Options.Double["frequency"];
            }
            set
            {
                // A null value is written through as null and is not replaced by the declared
                // default.
                Options.Double["frequency"] = value;
            }
        }
        /// <summary>
        /// set central frequency
        /// </summary>
        [Description("Set central frequency")]
        [DefaultValue(0)]
        public double? FrequencyAlias
        {
            get
            {
                // Uses the short key "f", a different key from "frequency", so setting one of
                // these two properties does not write the other's key.
                return Options.Double["f"];
            }
            set
            {
                Options.Double["f"] = value;
            }
        }
        /// <summary>
        /// set filter-width type
        /// </summary>
        [Description("Set filter-width type")]
        [DefaultValue(3)]
        public width_typeEnum? width_type
        {
            get
            {
                int? result = Options.Int["width_type"];

                // Null passes through unchanged; any other int is cast without a range check, so a
                // stored 7 (outside the declared 1 to 5) comes back as an unnamed width_typeEnum
                // value.
                if (result is null)
                    return null;
                else
                    return (width_typeEnum)result;
            }
            set
            {
                // Converts the enum to its assigned number, so q is written as 3, which is the
                // declared default for this key.
                Options.Int["width_type"] = value is null ? (int?)null : (int)value;
            }
        }
        /// <summary>
        /// set filter-width type
        /// </summary>
        [Description("Set filter-width type")]
        [DefaultValue(3)]
        public tEnum? WidthTypeAlias
        {
            get
            {
                // The short key "t" is read through tEnum, whose members carry the same numbers as
                // width_typeEnum, so a value can be cast between the two enums without changing
                // its meaning.
                int? result = Options.Int["t"];

                if (result is null)
                    return null;
                else
                    return (tEnum)result;
            }
            set
            {
                // Same null-preserving enum-to-int conversion as width_type, but written under key
                // "t".
                Options.Int["t"] = value is null ? (int?)null : (int)value;
            }
        }
        /// <summary>
        /// set width
        /// </summary>
        [Description("Set width")]
        [DefaultValue(1)]
        public double? width
        {
            get
            {
                // Declared range is 0 to 999 with a default of 1, which matches the DefaultValue
                // attribute above.
                return Options.Double["width"];
            }
            set
            {
                Options.Double["width"] = value;
            }
        }
        /// <summary>
        /// set width
        /// </summary>
        [Description("Set width")]
        [DefaultValue(1)]
        public double? WidthAlias
        {
            get
            {
                // Short-key twin of width, stored under "w".
                return Options.Double["w"];
            }
            set
            {
                Options.Double["w"] = value;
            }
        }
        /// <summary>
        /// set gain
        /// </summary>
        [Description("Set gain")]
        [DefaultValue(0)]
        public double? gain
        {
            get
            {
                // Declared range is -900 to 900 with a default of 0; gain is the only
                // floating-point option in this filter that accepts negative values.
                return Options.Double["gain"];
            }
            set
            {
                Options.Double["gain"] = value;
            }
        }
        /// <summary>
        /// set gain
        /// </summary>
        [Description("Set gain")]
        [DefaultValue(0)]
        public double? GainAlias
        {
            get
            {
                // Short-key twin of gain, stored under "g".
                return Options.Double["g"];
            }
            set
            {
                Options.Double["g"] = value;
            }
        }
        /// <summary>
        /// set mix
        /// </summary>
        [Description("Set mix")]
        [DefaultValue(1)]
        public double? mix
        {
            get
            {
                // Declared range is 0 to 9999 with a default of 1.
                return Options.Double["mix"];
            }
            set
            {
                Options.Double["mix"] = value;
            }
        }
        /// <summary>
        /// set mix
        /// </summary>
        [Description("Set mix")]
        [DefaultValue(1)]
        public double? MixAlias
        {
            get
            {
                // Short-key twin of mix, stored under "m".
                return Options.Double["m"];
            }
            set
            {
                Options.Double["m"] = value;
            }
        }
        /// <summary>
        /// set channels to filter
        /// </summary>
        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public string channels
        {
            get
            {
                // Free-form string with a null default; this property stores the text without
                // validating it.
                return Options.String["channels"];
            }
            set
            {
                Options.String["channels"] = value;
            }
        }
        /// <summary>
        /// set channels to filter
        /// </summary>
        [Description("Set channels to filter")]
        [DefaultValue(null)]
        public string ChannelsAlias
        {
            get
            {
                // Short-key twin of channels, stored under "c".
                return Options.String["c"];
            }
            set
            {
                Options.String["c"] = value;
            }
        }
        /// <summary>
        /// normalize coefficients
        /// </summary>
        [Description("Normalize coefficients")]
        [DefaultValue(false)]
        public bool? normalize
        {
            get
            {
                // Declared default is false.
                return Options.Bool["normalize"];
            }
            set
            {
                Options.Bool["normalize"] = value;
            }
        }
        /// <summary>
        /// normalize coefficients
        /// </summary>
        [Description("Normalize coefficients")]
        [DefaultValue(false)]
        public bool? NormalizeAlias
        {
            get
            {
                // Short-key twin of normalize, stored under "n".
                return Options.Bool["n"];
            }
            set
            {
                Options.Bool["n"] = value;
            }
        }
        /// <summary>
        /// set transform type
        /// </summary>
        [Description("Set transform type")]
        [DefaultValue(0)]
        public transformEnum? transform
        {
            get
            {
                // Stored int values 0 to 6 map to di through zdf; any other value is cast without
                // a check.
                int? result = Options.Int["transform"];

                if (result is null)
                    return null;
                else
                    return (transformEnum)result;
            }
            set
            {
                Options.Int["transform"] = value is null ? (int?)null : (int)value;
            }
        }
        /// <summary>
        /// set transform type
        /// </summary>
        [Description("Set transform type")]
        [DefaultValue(0)]
        public aEnum? TransformAlias
        {
            get
            {
                // Reads key "a" through aEnum, whose members are numbered the same as
                // transformEnum's.
                int? result = Options.Int["a"];

                if (result is null)
                    return null;
                else
                    return (aEnum)result;
            }
            set
            {
                Options.Int["a"] = value is null ? (int?)null : (int)value;
            }
        }
        /// <summary>
        /// set filtering precision
        /// </summary>
        [Description("Set filtering precision")]
        [DefaultValue(-1)]
        public precisionEnum? precision
        {
            get
            {
                // Null (unset) is kept distinct from auto, which is stored as -1 and is the
                // declared default.
                int? result = Options.Int["precision"];

                if (result is null)
                    return null;
                else
                    return (precisionEnum)result;
            }
            set
            {
                Options.Int["precision"] = value is null ? (int?)null : (int)value;
            }
        }
        /// <summary>
        /// set filtering precision
        /// </summary>
        [Description("Set filtering precision")]
        [DefaultValue(-1)]
        public rEnum? PrecisionAlias
        {
            get
            {
                // Reads key "r" through rEnum, whose members are numbered the same as
                // precisionEnum's.
                int? result = Options.Int["r"];

                if (result is null)
                    return null;
                else
                    return (rEnum)result;
            }
            set
            {
                Options.Int["r"] = value is null ? (int?)null : (int)value;
            }
        }
        /// <summary>
        /// set the block size
        /// </summary>
        [Description("Set the block size")]
        [DefaultValue(0)]
        public int? blocksize
        {
            get
            {
                // The definition for this key carries ReadOnly and limits it to 0 to 32768, yet
                // the property still offers a setter that writes to the store.
                return Options.Int["blocksize"];
            }
            set
            {
                Options.Int["blocksize"] = value;
            }
        }
        /// <summary>
        /// set the block size
        /// </summary>
        [Description("Set the block size")]
        [DefaultValue(0)]
        public int? BlocksizeAlias
        {
            get
            {
                // Short-key twin of blocksize, stored under "b".
                return Options.Int["b"];
            }
            set
            {
                Options.Int["b"] = value;
            }
        }
        /// <summary>
        /// Filter key handed to the base constructor.
        /// </summary>
        private const string ConstKey = "equalizer";
        private const string ConstDescription = "Apply two-pole peaking equalization (EQ) filter";
        /// <summary>
        /// Single input pin named "default" at index 0 that lists only signed 16-bit samples.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new AudioInputPin("default", 0, new[]
            {
                SampleFormats.S16
            })
        };
        /// <summary>
        /// The output pin mirrors the input pin: one "default" pin at index 0 that lists only S16.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new AudioOutputPin("default", 0, new[]
            {
                SampleFormats.S16
            })
        };
        /// <summary>
        /// Capability flags passed to the base constructor: slice threading and timeline are on,
        /// and commands are off.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;
        /// <summary>
        /// Declaration order is not numeric order, because o=2 is declared after q=3; code that
        /// uses member position instead of the assigned numbers would map q and o wrongly.
        /// </summary>
        public enum width_typeEnum
        {
            [Description("Hz")]
            h = 1,
            [Description("Q-Factor")]
            q = 3,
            [Description("Octave")]
            o = 2,
            [Description("Slope")]
            s = 4,
            [Description("KHz")]
            k = 5
        }

        public enum tEnum
        {
            [Description("Hz")]
            h = 1,
            [Description("Q-Factor")]
            q = 3,
            [Description("Octave")]
            o = 2,
            [Description("Slope")]
            s = 4,
            [Description("KHz")]
            k = 5
        }

        /// <summary>
        /// Numbers run consecutively from 0 to 6 in declaration order, matching the declared range
        /// for "transform" and "a".
        /// </summary>
        public enum transformEnum
        {
            [Description("Direct form I")]
            di = 0,
            [Description("Direct form II")]
            dii = 1,
            [Description("Transposed direct form I")]
            tdi = 2,
            [Description("Transposed direct form II")]
            tdii = 3,
            [Description("Lattice-ladder form")]
            latt = 4,
            [Description("State variable filter form")]
            svf = 5,
            [Description("Zero-delay filter form")]
            zdf = 6
        }

        public enum aEnum
        {
            [Description("Direct form I")]
            di = 0,
            [Description("Direct form II")]
            dii = 1,
            [Description("Transposed direct form I")]
            tdi = 2,
            [Description("Transposed direct form II")]
            tdii = 3,
            [Description("Lattice-ladder form")]
            latt = 4,
            [Description("State variable filter form")]
            svf = 5,
            [Description("Zero-delay filter form")]
            zdf = 6
        }

        /// <summary>
        /// auto=-1 lies below the concrete formats 0 to 3 and is the declared default, so the range
        /// for "precision" and "r" starts at -1.
        /// </summary>
        public enum precisionEnum
        {
            [Description("Automatic")]
            auto = -1,
            [Description("Signed 16-bit")]
            s16 = 0,
            [Description("Signed 32-bit")]
            s32 = 1,
            [Description("Floating-point single")]
            f32 = 2,
            [Description("Floating-point double")]
            f64 = 3
        }

        public enum rEnum
        {
            [Description("Automatic")]
            auto = -1,
            [Description("Signed 16-bit")]
            s16 = 0,
            [Description("Signed 32-bit")]
            s32 = 1,
            [Description("Floating-point single")]
            f32 = 2,
            [Description("Floating-point double")]
            f64 = 3
        }

        /// <summary>
        /// Lists each long key next to its short twin with the same description, default, flags and
        /// limits, so both properties of a pair are bounded alike; blocksize 0 to 32768, precision
        /// -1 to 3, transform 0 to 6 and width_type 1 to 5 are the integer ranges.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("blocksize", "set the block size", 0, ConstFlags1 | AvOptionFlags.ReadOnly, 0, 32768, null, null, false),
            new OptionDefInt("b", "set the block size", 0, ConstFlags1 | AvOptionFlags.ReadOnly, 0, 32768, null, null, false),
            new OptionDefInt("precision", "set filtering precision", -1, ConstFlags1, -1, 3, null, null, false),
            new OptionDefInt("r", "set filtering precision", -1, ConstFlags1, -1, 3, null, null, false),
            new OptionDefInt("transform", "set transform type", 0, ConstFlags1, 0, 6, null, null, false),
            new OptionDefInt("a", "set transform type", 0, ConstFlags1, 0, 6, null, null, false),
            new OptionDefFloat("frequency", "set central frequency", 0.0, ConstFlags1, 0.0, 999999.0),
            new OptionDefFloat("f", "set central frequency", 0.0, ConstFlags1, 0.0, 999999.0),
            new OptionDefInt("width_type", "set filter-width type", 3, ConstFlags1, 1, 5, null, null, false),
            new OptionDefInt("t", "set filter-width type", 3, ConstFlags1, 1, 5, null, null, false),
            new OptionDefFloat("width", "set width", 1.0, ConstFlags1, 0.0, 999.0),
            new OptionDefFloat("w", "set width", 1.0, ConstFlags1, 0.0, 999.0),
            new OptionDefFloat("gain", "set gain", 0.0, ConstFlags1, -900.0, 900.0),
            new OptionDefFloat("g", "set gain", 0.0, ConstFlags1, -900.0, 900.0),
            new OptionDefFloat("mix", "set mix", 1.0, ConstFlags1, 0.0, 9999.0),
            new OptionDefFloat("m", "set mix", 1.0, ConstFlags1, 0.0, 9999.0),
            new OptionDefString("channels", "set channels to filter", null, ConstFlags1),
            new OptionDefString("c", "set channels to filter", null, ConstFlags1),
            new OptionDefBool("normalize", "normalize coefficients", false, "True", ConstFlags1),
            new OptionDefBool("n", "normalize coefficients", false, "True", ConstFlags1)
        };
        /// <summary>
        /// Passes only the static constants and definitions to the base, so every instance starts
        /// with the same key, pins, flags and option set.
        /// </summary>
        public equalizer() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        { }
    }
}
