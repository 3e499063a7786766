/*
 * Wraps the audio IIR filter named "aiir" as a typed object, and keeps its name, description,
 * pins, threading and timeline flags and option table as constants. The constructor hands these
 * constants to AudioFilterBase. Every public property is a thin accessor over the inherited
 * Options store. Each one reads and writes one option key through the String, Double, Int, Bool,
 * ImageSize or VideoRate indexer, and enum properties are cast to and from nullable int. Short
 * names such as "z", "p", "k", "f", "r", "e" and "n" get their own properties and keys.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Drawing;
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;
using MediaBrowser.Model.Entities;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Filter definition with no instance state of its own: all values set on it live in the
    /// Options store inherited from AudioFilterBase.
    /// </summary>
    [Serializable]
    public sealed class aiir
        : AudioFilterBase
    {
        /// <summary>
        /// Flag set for coefficient, gain, mix, format, processing and precision options, marking
        /// them as audio parameters usable while filtering and at runtime.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering | AvOptionFlags.Runtime;
        /// <summary>
        /// Flag set for the response display options ("response", "channel", "size", "rate"), which
        /// carry VideoParam instead of AudioParam.
        /// </summary>
        private const AvOptionFlags ConstFlags2 = AvOptionFlags.Runtime | AvOptionFlags.VideoParam;
        private const string ConstKey = "aiir";
        private const string ConstDescription = "Apply Infinite Impulse Response filter with supplied coefficients";
        /// <summary>
        /// A single input pin at index 0 that lists only planar double samples (DBLP), so upstream
        /// audio is described as arriving in that one format.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin("default", 0, new[] { SampleFormats.DBLP })
        };
        /// <summary>
        /// A single output pin at index 0 built with null name and null format data, unlike the
        /// input pin, which names its pin and lists its formats.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new DynamicOutputPin(null, 0, null)
        };
        /// <summary>
        /// The first of the three capability flags: slice threading is on, while timeline support
        /// and runtime commands stay off.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        
        /// <summary>
        /// Passes the static constants and the shared OptionDefinitions table to the base class in
        /// a fixed order, so instances differ only in the option values later set on them.
        /// </summary>
        public aiir()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
            ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Static option table, built once at type initialisation and shared by every instance.
        /// Each entry gives a key, help text, default, flags and, where present, a range. For
        /// example "dry" defaults to 1 within 0..1, and "channel" defaults to 0 within 0..1024.
        /// </summary>
        public static OptionDefCollection OptionDefinitions
        {
            // Getter-only auto property, so the collection reference cannot be replaced, though
            // the code here does not stop entries being added to the shared collection.
            get;
        } = new OptionDefCollection
        {
            new OptionDefString("zeros", "set B/numerator/zeros/reflection coefficients", null, ConstFlags1),
            new OptionDefString("z", "set B/numerator/zeros/reflection coefficients", null, ConstFlags1),
            new OptionDefString("poles", "set A/denominator/poles/ladder coefficients", null, ConstFlags1),
            new OptionDefString("p", "set A/denominator/poles/ladder coefficients", null, ConstFlags1),
            new OptionDefString("gains", "set channels gains", null, ConstFlags1),
            new OptionDefString("k", "set channels gains", null, ConstFlags1),
            new OptionDefDouble("dry", "set dry gain", 1, ConstFlags1, 0, 1),
            new OptionDefDouble("wet", "set wet gain", 1, ConstFlags1, 0, 1),
            new OptionDefEnum("format", "set coefficients format", 1, ConstFlags1, -2, 4, null, new EnumValueCollection
            {
                { (int) formatEnum.ll, "ll", "lattice-ladder function",  ConstFlags1 },
                { (int) formatEnum.sf, "sf", "analog transfer function",  ConstFlags1 },
                { (int) formatEnum.tf, "tf", "digital transfer function",  ConstFlags1 },
                { (int) formatEnum.zp, "zp", "Z-plane zeros/poles",  ConstFlags1 },
                { (int) formatEnum.pr, "pr", "Z-plane zeros/poles (polar radians)",  ConstFlags1 },
                { (int) formatEnum.pd, "pd", "Z-plane zeros/poles (polar degrees)",  ConstFlags1 },
                { (int) formatEnum.sp, "sp", "S-plane zeros/poles",  ConstFlags1 }
            }),
            new OptionDefEnum("f", "set coefficients format", 1, ConstFlags1, -2, 4, null, new EnumValueCollection
            {
                { (int) fEnum.ll, "ll", "lattice-ladder function",  ConstFlags1 },
                { (int) fEnum.sf, "sf", "analog transfer function",  ConstFlags1 },
                { (int) fEnum.tf, "tf", "digital transfer function",  ConstFlags1 },
                { (int) fEnum.zp, "zp", "Z-plane zeros/poles",  ConstFlags1 },
                { (int) fEnum.pr, "pr", "Z-plane zeros/poles (polar radians)",  ConstFlags1 },
                { (int) fEnum.pd, "pd", "Z-plane zeros/poles (polar degrees)",  ConstFlags1 },
                { (int) fEnum.sp, "sp", "S-plane zeros/poles",  ConstFlags1 }
            }),
            new OptionDefEnum("process", "set kind of processing", 1, ConstFlags1, 0, 2, null, new EnumValueCollection
            {
                { (int) processEnum.d, "d", "direct",  ConstFlags1 },
                { (int) processEnum.s, "s", "serial",  ConstFlags1 },
                { (int) processEnum.p, "p", "parallel",  ConstFlags1 }
            }),
            new OptionDefEnum("r", "set kind of processing", 1, ConstFlags1, 0, 2, null, new EnumValueCollection
            {
                { (int) rEnum.d, "d", "direct",  ConstFlags1 },
                { (int) rEnum.s, "s", "serial",  ConstFlags1 },
                { (int) rEnum.p, "p", "parallel",  ConstFlags1 }
            }),
            new OptionDefEnum("precision", "set filtering precision", 0, ConstFlags1, 0, 3, null, new EnumValueCollection
            {
                { (int) precisionEnum.dbl, "dbl", "double-precision floating-point",  ConstFlags1 },
                { (int) precisionEnum.flt, "flt", "single-precision floating-point",  ConstFlags1 },
                { (int) precisionEnum.i32, "i32", "32-bit integers",  ConstFlags1 },
                { (int) precisionEnum.i16, "i16", "16-bit integers",  ConstFlags1 }
            }),
            new OptionDefEnum("e", "set precision", 0, ConstFlags1, 0, 3, null, new EnumValueCollection
            {
                { (int) eEnum.dbl, "dbl", "double-precision floating-point",  ConstFlags1 },
                { (int) eEnum.flt, "flt", "single-precision floating-point",  ConstFlags1 },
                { (int) eEnum.i32, "i32", "32-bit integers",  ConstFlags1 },
                { (int) eEnum.i16, "i16", "16-bit integers",  ConstFlags1 }
            }),
            new OptionDefBool("normalize", "normalize coefficients", true, "True", ConstFlags1),
            new OptionDefBool("n", "normalize coefficients", true, "True", ConstFlags1),
            new OptionDefDouble("mix", "set mix", 1, ConstFlags1, 0, 1),
            new OptionDefBool("response", "show IR frequency response", false, "False", ConstFlags2),
            new OptionDefInt("channel", "set IR channel to display frequency response", 0, ConstFlags2, 0, 1024),
            new OptionDefImageSize("size", "set video size", null, ConstFlags2),
            new OptionDefVideoRate("rate", "set video rate", null, ConstFlags2)

        };

        /// <summary>
        /// Numerator or zeros coefficient text, kept as a raw string with no parsing here; the
        /// string's layout depends on the chosen format.
        /// </summary>
        [Description("Set B/numerator/zeros/reflection coefficients")]
        [DefaultValue(null)]
        public string zeros
        {
            get => Options.String["zeros"];
            set => Options.String["zeros"] = value;
        }

        /// <summary>
        /// Alias property that uses key "z", a separate entry from "zeros" in this class's
        /// accessors.
        /// </summary>
        [Description("Set B/numerator/zeros/reflection coefficients")]
        [DefaultValue(null)]
        public string ZerosAlias
        {
            get => Options.String["z"];
            set => Options.String["z"] = value;
        }

        /// <summary>
        /// Denominator or poles coefficient text, paired with zeros; it is read as ladder
        /// coefficients when the format is lattice-ladder.
        /// </summary>
        [Description("Set A/denominator/poles/ladder coefficients")]
        [DefaultValue(null)]
        public string poles
        {
            get => Options.String["poles"];
            set => Options.String["poles"] = value;
        }

        /// <summary>
        /// Alias property that uses key "p", separate from "poles".
        /// </summary>
        [Description("Set A/denominator/poles/ladder coefficients")]
        [DefaultValue(null)]
        public string PolesAlias
        {
            get => Options.String["p"];
            set => Options.String["p"] = value;
        }

        /// <summary>
        /// Per-channel gain text, stored unparsed like the coefficient strings.
        /// </summary>
        [Description("Set channels gains")]
        [DefaultValue(null)]
        public string gains
        {
            get => Options.String["gains"];
            set => Options.String["gains"] = value;
        }

        /// <summary>
        /// Alias property that uses key "k", separate from "gains".
        /// </summary>
        [Description("Set channels gains")]
        [DefaultValue(null)]
        public string GainsAlias
        {
            get => Options.String["k"];
            set => Options.String["k"] = value;
        }

        /// <summary>
        /// Gain for the unprocessed input; its definition limits it to 0..1 with default 1.
        /// </summary>
        [Description("Set dry gain")]
        [DefaultValue(1)]
        public double? dry
        {
            get => Options.Double["dry"];
            set => Options.Double["dry"] = value;
        }

        /// <summary>
        /// Gain for the filtered signal, also limited to 0..1 with default 1.
        /// </summary>
        [Description("Set wet gain")]
        [DefaultValue(1)]
        public double? wet
        {
            get => Options.Double["wet"];
            set => Options.Double["wet"] = value;
        }

        /// <summary>
        /// Coefficient format stored as an int. Setting formatEnum.pd writes 3, and reading 3 back
        /// casts to pd. The default 1 maps to zp, Z-plane zeros and poles.
        /// </summary>
        [Description("Set coefficients format")]
        [DefaultValue(1)]
        public formatEnum? format
        {
            get => (formatEnum?)Options.Int["format"];
            set => Options.Int["format"] = (int?)value;
        }

        /// <summary>
        /// Alias of format on key "f", typed with the parallel fEnum, which has the same numeric
        /// values.
        /// </summary>
        [Description("Set coefficients format")]
        [DefaultValue(1)]
        public fEnum? FormatAlias
        {
            get => (fEnum?)Options.Int["f"];
            set => Options.Int["f"] = (int?)value;
        }

        /// <summary>
        /// Processing kind; the default 1 maps to processEnum.s, serial.
        /// </summary>
        [Description("Set kind of processing")]
        [DefaultValue(1)]
        public processEnum? process
        {
            get => (processEnum?)Options.Int["process"];
            set => Options.Int["process"] = (int?)value;
        }

        /// <summary>
        /// Alias of process on key "r", typed with rEnum, which has matching values.
        /// </summary>
        [Description("Set kind of processing")]
        [DefaultValue(1)]
        public rEnum? ProcessAlias
        {
            get => (rEnum?)Options.Int["r"];
            set => Options.Int["r"] = (int?)value;
        }

        /// <summary>
        /// Filtering precision; the default 0 maps to dbl.
        /// </summary>
        [Description("Set filtering precision")]
        [DefaultValue(0)]
        public precisionEnum? precision
        {
            get => (precisionEnum?)Options.Int["precision"];
            set => Options.Int["precision"] = (int?)value;
        }

        /// <summary>
        /// Alias of precision on key "e", typed with eEnum, which has matching values.
        /// </summary>
        [Description("Set precision")]
        [DefaultValue(0)]
        public eEnum? PrecisionAlias
        {
            get => (eEnum?)Options.Int["e"];
            set => Options.Int["e"] = (int?)value;
        }

        /// <summary>
        /// Whether coefficients are normalized; the definition default is true.
        /// </summary>
        [Description("Normalize coefficients")]
        [DefaultValue(true)]
        public bool? normalize
        {
            get => Options.Bool["normalize"];
            set => Options.Bool["normalize"] = value;
        }

        /// <summary>
        /// Alias of normalize on key "n".
        /// </summary>
        [Description("Normalize coefficients")]
        [DefaultValue(true)]
        public bool? NormalizeAlias
        {
            get => Options.Bool["n"];
            set => Options.Bool["n"] = value;
        }

        /// <summary>
        /// Mix amount, limited to 0..1 with default 1 by its definition.
        /// </summary>
        [Description("Set mix")]
        [DefaultValue(1)]
        public double? mix
        {
            get => Options.Double["mix"];
            set => Options.Double["mix"] = value;
        }

        /// <summary>
        /// Turns on the frequency-response display; this and the options below use the VideoParam
        /// flag set.
        /// </summary>
        [Description("Show IR frequency response")]
        [DefaultValue(false)]
        public bool? response
        {
            get => Options.Bool["response"];
            set => Options.Bool["response"] = value;
        }

        /// <summary>
        /// Channel whose response is displayed, limited to 0..1024 by its definition.
        /// </summary>
        [Description("Set IR channel to display frequency response")]
        [DefaultValue(0)]
        public int? channel
        {
            get => Options.Int["channel"];
            set => Options.Int["channel"] = value;
        }

        /// <summary>
        /// Frame size of the response display; the option default is null.
        /// </summary>
        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? size
        {
            get => Options.ImageSize["size"];
            set => Options.ImageSize["size"] = value;
        }

        /// <summary>
        /// Frame rate of the response display; the option default is null.
        /// </summary>
        [Description("Set video rate")]
        [DefaultValue(null)]
        public Rational? rate
        {
            get => Options.VideoRate["rate"];
            set => Options.VideoRate["rate"] = value;
        }      

        /// <summary>
        /// Numeric values run from -2 to 4, which is exactly the range declared for the "format"
        /// and "f" options, so every member passes the range check.
        /// </summary>
        public enum formatEnum
        {
            [Description("Lattice-ladder function")]
            ll = -2,
            [Description("Analog transfer function")]
            sf = -1,
            [Description("Digital transfer function")]
            tf = 0,
            [Description("Z-plane zeros/poles")]
            zp = 1,
            [Description("Z-plane zeros/poles (polar radians)")]
            pr = 2,
            [Description("Z-plane zeros/poles (polar degrees)")]
            pd = 3,
            [Description("S-plane zeros/poles")]
            sp = 4
        }

        /// <summary>
        /// Same members and values as formatEnum, used only by the "f" alias.
        /// </summary>
        public enum fEnum
        {
            [Description("Lattice-ladder function")]
            ll = -2,
            [Description("Analog transfer function")]
            sf = -1,
            [Description("Digital transfer function")]
            tf = 0,
            [Description("Z-plane zeros/poles")]
            zp = 1,
            [Description("Z-plane zeros/poles (polar radians)")]
            pr = 2,
            [Description("Z-plane zeros/poles (polar degrees)")]
            pd = 3,
            [Description("S-plane zeros/poles")]
            sp = 4
        }

        /// <summary>
        /// Values 0..2 match the range declared for "process" and "r".
        /// </summary>
        public enum processEnum
        {
            [Description("Direct")]
            d = 0,
            [Description("Serial")]
            s = 1,
            [Description("Parallel")]
            p = 2
        }

        /// <summary>
        /// Same members and values as processEnum, used only by the "r" alias.
        /// </summary>
        public enum rEnum
        {
            [Description("Direct")]
            d = 0,
            [Description("Serial")]
            s = 1,
            [Description("Parallel")]
            p = 2
        }

        /// <summary>
        /// Values 0..3 match the range declared for "precision" and "e".
        /// </summary>
        public enum precisionEnum
        {
            [Description("Double-precision floating-point")]
            dbl = 0,
            [Description("Single-precision floating-point")]
            flt = 1,
            [Description("32-bit integers")]
            i32 = 2,
            [Description("16-bit integers")]
            i16 = 3
        }

        /// <summary>
        /// Same members and values as precisionEnum, used only by the "e" alias.
        /// </summary>
        public enum eEnum
        {
            [Description("Double-precision floating-point")]
            dbl = 0,
            [Description("Single-precision floating-point")]
            flt = 1,
            [Description("32-bit integers")]
            i32 = 2,
            [Description("16-bit integers")]
            i16 = 3
        }
    }
}
