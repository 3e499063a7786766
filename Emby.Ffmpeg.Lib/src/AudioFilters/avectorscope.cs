/*
 * Describes the avectorscope filter to the library. It has one audio input pin that accepts S16 or
 * Flt samples, one RGBA video output pin, and a table of named options with their defaults and
 * ranges. The constructor hands the key, the description, the pins, the three feature flags and
 * the static option table to AudioFilterBase. The typed properties further down read and write the
 * inherited Options store by the same string keys the table declares, casting enums to and from
 * int. Because of that cast, each enum's member order must match the integers in its
 * OptionEnumValue list. Several options come in pairs under a long and a short key, such as mode
 * and m, rate and r, and size and s.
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
    [Serializable]
    public sealed class avectorscope : AudioFilterBase
    {
        /// <summary>
        /// Every option definition in the table below carries this same pair of flags, marking each
        /// option as a video parameter used for filtering.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /// <summary>
        /// The key and description below are passed unchanged to the base constructor as its first
        /// two arguments.
        /// </summary>
        private const string ConstKey = "avectorscope";
        private const string ConstDescription = "Convert input audio to vectorscope video output";
        /// <summary>
        /// Single audio input named default at index 0, restricted to signed 16-bit or float
        /// samples. Being static readonly, the same array object is passed to the base by every
        /// instance.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new AudioInputPin("default", 0, new[] { SampleFormats.S16, SampleFormats.Flt }) };
        /// <summary>
        /// Single video output at index 0 in RGBA, so the filter takes audio in and produces video
        /// frames out.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, new[] { ColorFormats.Rgba }) };
        /// <summary>
        /// Slice threading is enabled, while timeline support and runtime commands are both off.
        /// The three booleans go to the base constructor in this order, right after the pins.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        #region OptionEnums

        /// <summary>
        /// Backs the mode option. The members lissajous, lissajous_xy and polar take the implicit
        /// values 0, 1 and 2, and the Mode property casts them straight into the stored integer.
        /// Inserting or reordering members would therefore change which mode is written.
        /// </summary>
        public enum modeEnum
        {

            /// <summary>
            /// Description texts on enum members are display strings only; the option value itself
            /// comes from the member's position.
            /// </summary>
            [Description("The lissajous value")]
            lissajous,

            [Description("The lissajous_xy value")]
            lissajous_xy,

            [Description("The polar value")]
            polar,
        }

        /// <summary>
        /// Same three members in the same order as modeEnum, used by the Shape property for the
        /// short key m, so both keys store identical integers for the same mode.
        /// </summary>
        public enum mEnum
        {

            [Description("The lissajous value")]
            lissajous,

            [Description("The lissajous_xy value")]
            lissajous_xy,

            [Description("The polar value")]
            polar,
        }

        /// <summary>
        /// dot is 0 and line is 1, matching the draw option's range of 0 to 1 and its default of
        /// dot.
        /// </summary>
        public enum drawEnum
        {

            [Description("The dot value")]
            dot,

            [Description("The line value")]
            line,
        }

        /// <summary>
        /// Member names differ from the option's value names (lin, sqrt, cbrt, log), but only
        /// position matters. Linear is 0 and log is 3, because the scale property casts the enum
        /// directly to int.
        /// </summary>
        public enum scaleEnum
        {

            [Description("Linear")]
            Linear,

            [Description("Square root")]
            SquareRoot,

            [Description("Cube root")]
            CubeRoot,

            [Description("Logarithmic")]
            log,
        }

        /// <summary>
        /// none 0, X 1, Y 2 and Xy 3 line up with the mirror option's none, x, y and xy entries.
        /// The mirror property defaults to none, which is 0.
        /// </summary>
        public enum mirrorEnum
        {

            [Description("No mirror")]
            none,

            [Description("Mirror x")]
            X,

            [Description("Mirror y")]
            Y,

            [Description("Mirror both")]
            Xy,
        }
        #endregion

        /// <summary>
        /// OptionDefinitions is static, so its initializer has run before this constructor reads
        /// it, and every instance hands the same collection to the base.
        /// </summary>
        public avectorscope() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Declares every option with its key, help text, default, flags and bounds. For the enum
        /// definitions, the two trailing numbers give the allowed integer range, and the nested
        /// OptionEnumValue entries name each integer. The rate and size options have no default
        /// (null). Contrast and fade take 0 to 255, for example red contrast defaults to 40. Zoom
        /// accepts 0 to 10 with default 1, and swap defaults to true.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum ("mode", "set mode", 0, ConstFlags1, 0, 2)
            {
                // The integers 0, 1 and 2 here must stay in step with modeEnum. The m definition
                // repeats the same list, so either key accepts the same names.
                new OptionEnumValue (0, "lissajous"),
                new OptionEnumValue (1, "lissajous_xy"),
                new OptionEnumValue (2, "polar"),
            },
            new OptionDefEnum ("m", "set mode", 0, ConstFlags1, 0, 2)
            {
                new OptionEnumValue (0, "lissajous"),
                new OptionEnumValue (1, "lissajous_xy"),
                new OptionEnumValue (2, "polar"),
            },
            new OptionDefVideoRate("rate", "set video rate", null, ConstFlags1),
            new OptionDefVideoRate("r", "set video rate", null, ConstFlags1),
            new OptionDefImageSize("size", "set video size", null, ConstFlags1),
            new OptionDefImageSize("s", "set video size", null, ConstFlags1),
            new OptionDefInt("rc", "set red contrast", 40, ConstFlags1, 0, 255),
            new OptionDefInt("gc", "set green contrast", 160, ConstFlags1, 0, 255),
            new OptionDefInt("bc", "set blue contrast", 80, ConstFlags1, 0, 255),
            new OptionDefInt("ac", "set alpha contrast", 255, ConstFlags1, 0, 255),
            new OptionDefInt("rf", "set red fade", 15, ConstFlags1, 0, 255),
            new OptionDefInt("gf", "set green fade", 10, ConstFlags1, 0, 255),
            new OptionDefInt("bf", "set blue fade", 5, ConstFlags1, 0, 255),
            new OptionDefInt("af", "set alpha fade", 5, ConstFlags1, 0, 255),
            new OptionDefDouble("zoom", "set zoom factor", 1, ConstFlags1, 0, 10),
            new OptionDefEnum ("draw", "set draw mode", 0, ConstFlags1, 0, 1)
            {
                new OptionEnumValue (0, "dot"),
                new OptionEnumValue (1, "line"),
            },
            new OptionDefEnum ("scale", "set amplitude scale mode", 0, ConstFlags1, 0, 3)
            {
                new OptionEnumValue (0, "lin", "linear"),
                new OptionEnumValue (1, "sqrt", "square root"),
                new OptionEnumValue (2, "cbrt", "cube root"),
                new OptionEnumValue (3, "log", "logarithmic"),
            },
            new OptionDefBool ("swap", "swap x axis with y axis", true, "True", ConstFlags1),
            new OptionDefEnum ("mirror", "mirror axis", 0, ConstFlags1, 0, 3)
            {
                new OptionEnumValue (0, "none", "no mirror"),
                new OptionEnumValue (1, "x", "mirror x"),
                new OptionEnumValue (2, "y", "mirror y"),
                new OptionEnumValue (3, "xy", "mirror both"),
            },
        };

        #region Options - Macros

        /// <summary>
        ///   <para>Set mode</para>
        /// </summary>
        [Description("Set mode"), DefaultValue(modeEnum.lissajous)]
        public modeEnum? Mode { get { return (modeEnum?)Options.Int["mode"]; } set { Options.Int["mode"] = (int?)value; } }

        /// <summary>
        ///   <para>Set mode</para>
        /// </summary>
        [Description("Set mode"), DefaultValue(mEnum.lissajous)]
        public mEnum? Shape { get { return (mEnum?)Options.Int["m"]; } set { Options.Int["m"] = (int?)value; } }

        /// <summary>
        ///   <para>Set video rate</para>
        /// </summary>
        [Description("Set video rate"), DefaultValue(null)]
        public Rational? FrameRate { get { return Options.VideoRate["rate"]; } set { Options.VideoRate["rate"] = value; } }

        /// <summary>
        ///   <para>Set video rate</para>
        /// </summary>
        [Description("Set video rate"), DefaultValue(null)]
        public Rational? FrameRateAlias { get { return Options.VideoRate["r"]; } set { Options.VideoRate["r"] = value; } }

        /// <summary>
        ///   <para>Set video size</para>
        /// </summary>
        [Description("Set video size"), DefaultValue(null)]
        public Size? FrameSize { get { return Options.ImageSize["size"]; } set { Options.ImageSize["size"] = value; } }

        /// <summary>
        ///   <para>Set video size</para>
        /// </summary>
        [Description("Set video size"), DefaultValue(null)]
        public Size? FrameSizeAlias { get { return Options.ImageSize["s"]; } set { Options.ImageSize["s"] = value; } }

        /// <summary>
        ///   <para>Set red contrast</para>
        /// </summary>
        [Description("Set red contrast"), DefaultValue(40)]
        public int? RedContrast { get { return Options.Int["rc"]; } set { Options.Int["rc"] = value; } }

        /// <summary>
        ///   <para>Set green contrast</para>
        /// </summary>
        [Description("Set green contrast"), DefaultValue(160)]
        public int? GreenContrast { get { return Options.Int["gc"]; } set { Options.Int["gc"] = value; } }

        /// <summary>
        ///   <para>Set blue contrast</para>
        /// </summary>
        [Description("Set blue contrast"), DefaultValue(80)]
        public int? BlueContrast { get { return Options.Int["bc"]; } set { Options.Int["bc"] = value; } }

        /// <summary>
        ///   <para>Set alpha contrast</para>
        /// </summary>
        [Description("Set alpha contrast"), DefaultValue(255)]
        public int? AlphaContrast { get { return Options.Int["ac"]; } set { Options.Int["ac"] = value; } }

        /// <summary>
        ///   <para>Set red fade</para>
        /// </summary>
        [Description("Set red fade"), DefaultValue(15)]
        public int? RedFade { get { return Options.Int["rf"]; } set { Options.Int["rf"] = value; } }

        /// <summary>
        ///   <para>Set green fade</para>
        /// </summary>
        [Description("Set green fade"), DefaultValue(10)]
        public int? GreenFade { get { return Options.Int["gf"]; } set { Options.Int["gf"] = value; } }

        /// <summary>
        ///   <para>Set blue fade</para>
        /// </summary>
        [Description("Set blue fade"), DefaultValue(5)]
        public int? BlueFade { get { return Options.Int["bf"]; } set { Options.Int["bf"] = value; } }

        /// <summary>
        ///   <para>Set alpha fade</para>
        /// </summary>
        [Description("Set alpha fade"), DefaultValue(5)]
        public int? AlphaFade { get { return Options.Int["af"]; } set { Options.Int["af"] = value; } }

        /// <summary>
        ///   <para>Set zoom factor</para>
        /// </summary>
        [Description("Set zoom factor"), DefaultValue(1D)]
        public double? Zoom { get { return Options.Double["zoom"]; } set { Options.Double["zoom"] = value; } }

        /// <summary>
        ///   <para>Set draw mode</para>
        /// </summary>
        [Description("Set draw mode"), DefaultValue(drawEnum.dot)]
        public drawEnum? Draw { get { return (drawEnum?)Options.Int["draw"]; } set { Options.Int["draw"] = (int?)value; } }

        /// <summary>
        ///   <para>Set amplitude scale mode</para>
        /// </summary>
        [Description("Set amplitude scale mode"), DefaultValue(scaleEnum.Linear)]
        public scaleEnum? scale { get { return (scaleEnum?)Options.Int["scale"]; } set { Options.Int["scale"] = (int?)value; } }

        /// <summary>
        ///   <para>Swap x axis with y axis</para>
        /// </summary>
        [Description("Swap x axis with y axis"), DefaultValue(true)]
        public bool? SwapAxes { get { return Options.Bool["swap"]; } set { Options.Bool["swap"] = value; } }

        /// <summary>
        ///   <para>Mirror axis</para>
        /// </summary>
        [Description("Mirror axis"), DefaultValue(mirrorEnum.none)]
        public mirrorEnum? mirror { get { return (mirrorEnum?)Options.Int["mirror"]; } set { Options.Int["mirror"] = (int?)value; } }

        #endregion
    }
}
