/*
 * Describes the showfreqs audio filter to the library as data: a key, a description, one
 * planar-float audio input and one rgba video output, three feature switches, and a static table
 * of option definitions. The parameterless constructor hands all of these to AudioFilterBase. Each
 * typed property is a thin wrapper that reads or writes one named entry in the inherited Options
 * collections, so property keys must match the names in OptionDefinitions exactly. Enum properties
 * store their numeric value as an int, so each enum's numbers must equal those in the matching
 * EnumValueCollection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// Convert input audio to a frequencies video output.
    /// <para>This filter is part of FFmpeg.</para>
    /// </summary>
    [Serializable]
    public sealed class showfreqs : AudioFilterBase
    {
        /// <summary>
        /// Flag set shared by every option and every enumerated value in the table below, marking
        /// them as video parameters used for filtering.
        /// </summary>
        private const AvOptionFlags ConstFlags1                               = AvOptionFlags.VideoParam
                                                                                                         | AvOptionFlags.Filtering;
        /// <summary>
        /// Key handed to the base constructor as the filter's identifier.
        /// </summary>
        private const String        ConstKey                                  = "showfreqs";
        /// <summary>
        /// Help text passed to the base class alongside the key.
        /// </summary>
        private const String        ConstDescription                          = "Convert input audio to a frequencies video output";
        /// <summary>
        /// Single input pin at index 0 that accepts only planar 32-bit float samples (FLTP). The
        /// array is static, so every instance shares it.
        /// </summary>
        private static readonly InputPin[] ConstInputs       = new InputPin[]{new AudioInputPin("default", 0, new[] { SampleFormats.FLTP })};
        /// <summary>
        /// Single output pin at index 0 that produces rgba frames. Audio goes in and pictures come
        /// out, so the options describe the video side.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs     = new OutputPin[]{new VideoOutputPin("default", 0, new[] { ColorFormats.rgba })};
        /// <summary>
        /// These three switches go to the base class unchanged: no slice threading, no timeline
        /// support and no runtime commands for this filter.
        /// </summary>
        private const           Boolean     ConstSliceThreading                           = false;
        private const           Boolean     ConstTimeline                                 = false;
        private const           Boolean     ConstCommands                                 = false;

        /// <summary>
        /// Passes the constants and the static option table to AudioFilterBase. OptionDefinitions
        /// is a static property with an initializer, so it is filled in before any instance is
        /// constructed and is never null here.
        /// </summary>
        public showfreqs() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Each entry gives a name, help text, default and flags, and for numbers and enums also a
        /// minimum and maximum. Traced defaults: mode 1 is bar, ascale 3 is log, fscale 0 is lin,
        /// win_func 1 is hann, cmode 0 is combined and data 0 is magnitude. The win_func list holds
        /// 21 names over the 20 values 0 to 19, because hann and hanning share 1. "size"/"s" and
        /// "rate"/"r" are separate entries with identical help text.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
                {
                    new OptionDefImageSize("size", "set video size", null, ConstFlags1),
                    new OptionDefImageSize("s", "set video size", null, ConstFlags1),
                    new OptionDefVideoRate("rate", "set video rate", null, ConstFlags1),
                    new OptionDefVideoRate("r", "set video rate", null, ConstFlags1),
                    new OptionDefEnum("mode", "set display mode", 1, ConstFlags1, 0, 2,
                                      null, new EnumValueCollection
                                            {
                                                {0, "line", @"show lines", ConstFlags1},
                                                {1, "bar", @"show bars", ConstFlags1},
                                                {2, "dot", @"show dots", ConstFlags1},
                                            }),
                    new OptionDefEnum("ascale", "set amplitude scale", 3, ConstFlags1, 0, 3,
                                      null, new EnumValueCollection
                                            {
                                                {0, "lin", @"linear", ConstFlags1},
                                                {1, "sqrt", @"square root", ConstFlags1},
                                                {2, "cbrt", @"cubic root", ConstFlags1},
                                                {3, "log", @"logarithmic", ConstFlags1},
                                            }),
                    new OptionDefEnum("fscale", "set frequency scale", 0, ConstFlags1, 0, 2,
                                      null, new EnumValueCollection
                                            {
                                                {0, "lin", @"linear", ConstFlags1},
                                                {1, "log", @"logarithmic", ConstFlags1},
                                                {2, "rlog", @"reverse logarithmic", ConstFlags1},
                                            }),
                    new OptionDefInt("win_size", "set window size", 2048, ConstFlags1,16,65536),
                    new OptionDefEnum("win_func", "set window function", 1, ConstFlags1, 0, 19,
                                      null, new EnumValueCollection
                                            {
                                                {0, "rect", @"Rectangular", ConstFlags1},
                                                {4, "bartlett", @"Bartlett", ConstFlags1},
                                                {1, "hann", @"Hann", ConstFlags1},
                                                {1, "hanning", @"Hanning", ConstFlags1},
                                                {2, "hamming", @"Hamming", ConstFlags1},
                                                {3, "blackman", @"Blackman", ConstFlags1},
                                                {5, "welch", @"Welch", ConstFlags1},
                                                {6, "flattop", @"Flat-top", ConstFlags1},
                                                {7, "bharris", @"Blackman-Harris", ConstFlags1},
                                                {8, "bnuttall", @"Blackman-Nuttall", ConstFlags1},
                                                {11, "bhann", @"Bartlett-Hann", ConstFlags1},
                                                {9, "sine", @"Sine", ConstFlags1},
                                                {10, "nuttall", @"Nuttall", ConstFlags1},
                                                {12, "lanczos", @"Lanczos", ConstFlags1},
                                                {13, "gauss", @"Gauss", ConstFlags1},
                                                {14, "tukey", @"Tukey", ConstFlags1},
                                                {15, "dolph", @"Dolph-Chebyshev", ConstFlags1},
                                                {16, "cauchy", @"Cauchy", ConstFlags1},
                                                {17, "parzen", @"Parzen", ConstFlags1},
                                                {18, "poisson", @"Poisson", ConstFlags1},
                                                {19, "bohman", @"Bohman", ConstFlags1},
                                            }),
                    new OptionDefFloat("overlap", "set window overlap", 1f, ConstFlags1,0f,1f),
                    new OptionDefInt("averaging", "set time averaging", 1, ConstFlags1,0,Int32.MaxValue),
                    new OptionDefString("colors", "set channels colors", null, ConstFlags1),
                    new OptionDefEnum("cmode", "set channel mode", 0, ConstFlags1, 0, 1,
                                      null, new EnumValueCollection
                                            {
                                                {0, "combined", @"show all channels in same window", ConstFlags1},
                                                {1, "separate", @"show each channel in own window", ConstFlags1},
                                            }),
                    new OptionDefFloat("minamp", "set minimum amplitude", 1E-06, ConstFlags1,null,1E-06),
                    new OptionDefEnum("data", "set data mode", 0, ConstFlags1, 0, 2,
                                      null, new EnumValueCollection
                                            {
                                                {0, "magnitude", @"show magnitude", ConstFlags1},
                                                {1, "phase", @"show phase", ConstFlags1},
                                                {2, "delay", @"show group delay", ConstFlags1},
                                            }),
                    new OptionDefString("channels", "set channels to draw", null, ConstFlags1)
                    , };
        /// <summary>
        /// set video size
        /// </summary>
        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? size
                                                                        {
            // Reads only the "size" key of the image-size options and returns null when nothing is
            // stored. The s property uses its own key.
            get => Options.ImageSize["size"];
            // Writes the value straight into the "size" entry. This wrapper does not check it.
            set => Options.ImageSize["size"] = value;
        }
        /// <summary>
        /// set video size
        /// </summary>
        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? s
                                                                        {
            // Short-key counterpart of size. Both carry the same help text in OptionDefinitions,
            // and each wrapper touches only its own key.
            get => Options.ImageSize["s"];
            set => Options.ImageSize["s"] = value;
        }
        /// <summary>
        /// set video rate
        /// </summary>
        [Description("Set video rate")]
        [DefaultValue(null)]
        public Rational? rate
                                                                        {
            // Frame rate of the produced video as a Rational, for example 25/1, stored under
            // "rate" in the video-rate options.
            get => Options.VideoRate["rate"];
            set => Options.VideoRate["rate"] = value;
        }
        /// <summary>
        /// set video rate
        /// </summary>
        [Description("Set video rate")]
        [DefaultValue(null)]
        public Rational? r
                                                                        {
            // Short-key counterpart of rate, which reads from and writes to "r" only.
            get => Options.VideoRate["r"];
            set => Options.VideoRate["r"] = value;
        }
        /// <summary>
        /// set display mode
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// The members take the implicit values 0, 1 and 2 in declaration order. These are
            /// exactly the numbers the "mode" definition lists for line, bar and dot, so reordering
            /// the members would change what gets stored.
            /// </summary>
            [Description("Show lines")]
            line,
            [Description("Show bars")]
            bar,
            [Description("Show dots")]
            dot,
        }
        /// <summary>
        /// set display mode
        /// </summary>
        [Description("Set display mode")]
        [DefaultValue(1)]
        public modeEnum? mode
                                                                        {
            // The stored int is cast straight to the enum, and C# does not check that cast. A
            // value outside 0 to 2 comes back as an unnamed modeEnum value rather than failing,
            // and null stays null.
            get => (showfreqs.modeEnum?)Options.Int["mode"];
            // The cast to int? keeps null as null and otherwise stores the member's number. For
            // example, bar is stored as 1, the table's default.
            set => Options.Int["mode"] = (int?)value;
        }
        /// <summary>
        /// set amplitude scale
        /// </summary>
        public enum ascaleEnum
        {
            /// <summary>
            /// The implicit values 0 to 3 line up with lin, sqrt, cbrt and log in the "ascale"
            /// definition. log is the last member and the default, 3.
            /// </summary>
            [Description("Linear")]
            lin,
            [Description("Square root")]
            sqrt,
            [Description("Cubic root")]
            cbrt,
            [Description("Logarithmic")]
            log,
        }
        /// <summary>
        /// set amplitude scale
        /// </summary>
        [Description("Set amplitude scale")]
        [DefaultValue(3)]
        public ascaleEnum? ascale
                                                                        {
            // Uses the same unchecked int-to-enum cast as mode, so a stored 3 reads back as
            // ascaleEnum.log.
            get => (showfreqs.ascaleEnum?)Options.Int["ascale"];
            set => Options.Int["ascale"] = (int?)value;
        }
        /// <summary>
        /// set frequency scale
        /// </summary>
        public enum fscaleEnum
        {
            /// <summary>
            /// lin, log and rlog get 0, 1 and 2, which match the "fscale" table. Its default, 0, is
            /// linear.
            /// </summary>
            [Description("Linear")]
            lin,
            [Description("Logarithmic")]
            log,
            [Description("Reverse logarithmic")]
            rlog,
        }
        /// <summary>
        /// set frequency scale
        /// </summary>
        [Description("Set frequency scale")]
        [DefaultValue(0)]
        public fscaleEnum? fscale
                                                                        {
            // Reads the int under "fscale" and casts it to the enum; an unset entry gives null.
            get => (showfreqs.fscaleEnum?)Options.Int["fscale"];
            set => Options.Int["fscale"] = (int?)value;
        }
        /// <summary>
        /// set window size
        /// </summary>
        [Description("Set window size")]
        [DefaultValue(2048)]
        public Int32? win_size
                                                                        {
            // Number of samples per analysis window. The option table allows 16 to 65536 and
            // defaults to 2048, but this property passes any int through.
            get => Options.Int["win_size"];
            set => Options.Int["win_size"] = value;
        }
                                    /// <summary>
        /// set window function
        /// </summary>
        public enum win_funcEnum
        {
            /// <summary>
            /// The values are written out because declaration order does not follow numeric order:
            /// bartlett is 4 though listed second, and bhann is 11 though listed before sine (9).
            /// Each number must equal the one in the "win_func" table.
            /// </summary>
            [Description("Rectangular")]
            rect = 0,
            [Description("Bartlett")]
            bartlett = 4,
            [Description("Hann")]
            hann = 1,
            /// <summary>
            /// hanning shares the value 1 with hann, so both names store the same int. A value read
            /// back cannot tell which name was used.
            /// </summary>
            [Description("Hanning")]
            hanning = 1,
            [Description("Hamming")]
            hamming = 2,
            [Description("Blackman")]
            blackman = 3,
            [Description("Welch")]
            welch = 5,
            [Description("Flat-top")]
            flattop = 6,
            [Description("Blackman-Harris")]
            bharris = 7,
            [Description("Blackman-Nuttall")]
            bnuttall = 8,
            [Description("Bartlett-Hann")]
            bhann = 11,
            [Description("Sine")]
            sine = 9,
            [Description("Nuttall")]
            nuttall = 10,
            [Description("Lanczos")]
            lanczos = 12,
            [Description("Gauss")]
            gauss = 13,
            [Description("Tukey")]
            tukey = 14,
            [Description("Dolph-Chebyshev")]
            dolph = 15,
            [Description("Cauchy")]
            cauchy = 16,
            [Description("Parzen")]
            parzen = 17,
            [Description("Poisson")]
            poisson = 18,
            [Description("Bohman")]
            bohman = 19,
        }
        /// <summary>
        /// set window function
        /// </summary>
        [Description("Set window function")]
        [DefaultValue(1)]
        public win_funcEnum? win_func
                                                                        {
            // With the default 1 stored, this returns the enum value 1, which compares equal to
            // both hann and hanning.
            get => (showfreqs.win_funcEnum?)Options.Int["win_func"];
            set => Options.Int["win_func"] = (int?)value;
        }
        /// <summary>
        /// set window overlap
        /// </summary>
        [Description("Set window overlap")]
        [DefaultValue(1)]
        public Single? overlap
                                                                        {
            // Overlap fraction between consecutive windows, stored as a single-precision float.
            // The table limits it to 0 to 1 with a default of 1.
            get => Options.Float["overlap"];
            set => Options.Float["overlap"] = value;
        }
        /// <summary>
        /// set time averaging
        /// </summary>
        [Description("Set time averaging")]
        [DefaultValue(1)]
        public Int32? averaging
                                                                        {
            // Time-averaging count. The table allows 0 up to Int32.MaxValue and defaults to 1.
            get => Options.Int["averaging"];
            set => Options.Int["averaging"] = value;
        }
        /// <summary>
        /// set channels colors
        /// </summary>
        [Description("Set channels colors")]
        [DefaultValue(null)]
        public String colors
                                                                        {
            // Free-form string stored and returned as is; nothing here parses or checks its
            // contents.
            get => Options.String["colors"];
            set => Options.String["colors"] = value;
        }
        /// <summary>
        /// set channel mode
        /// </summary>
        public enum cmodeEnum
        {
            /// <summary>
            /// combined is 0 and separate is 1, the numbers the "cmode" definition uses. The
            /// default, 0, draws all channels in one window.
            /// </summary>
            [Description("Show all channels in same window")]
            combined,
            [Description("Show each channel in own window")]
            separate,
        }
        /// <summary>
        /// set channel mode
        /// </summary>
        [Description("Set channel mode")]
        [DefaultValue(0)]
        public cmodeEnum? cmode
                                                                        {
            // Uses the same unchecked cast as the other enum properties and returns null when
            // unset.
            get => (showfreqs.cmodeEnum?)Options.Int["cmode"];
            set => Options.Int["cmode"] = (int?)value;
        }
        /// <summary>
        /// set minimum amplitude
        /// </summary>
        [Description("Set minimum amplitude")]
        [DefaultValue(1E-06)]
        public Single? minamp
                                                                        {
            // Minimum amplitude as a float. Its table default is 1E-06, which the DefaultValue
            // attribute repeats.
            get => Options.Float["minamp"];
            set => Options.Float["minamp"] = value;
        }
        /// <summary>
        /// set data mode
        /// </summary>
        public enum dataEnum
        {
            /// <summary>
            /// magnitude, phase and delay take 0, 1 and 2, matching the "data" table, whose default
            /// of 0 shows magnitude.
            /// </summary>
            [Description("Show magnitude")]
            magnitude,
            [Description("Show phase")]
            phase,
            [Description("Show group delay")]
            delay,
        }
        /// <summary>
        /// set data mode
        /// </summary>
        [Description("Set data mode")]
        [DefaultValue(0)]
        public dataEnum? data
                                                                        {
            // Reads "data" and casts it to the enum; for example, a stored 2 reads back as
            // dataEnum.delay.
            get => (showfreqs.dataEnum?)Options.Int["data"];
            set => Options.Int["data"] = (int?)value;
        }
        /// <summary>
        /// set channels to draw
        /// </summary>
        [Description("Set channels to draw")]
        [DefaultValue(null)]
        public String channels
                                                                        {
            // Channel selection string, stored and returned unchanged. Like colors, it is not
            // validated here.
            get => Options.String["channels"];
            set => Options.String["channels"] = value;
        }
    }
}
