/*
 * Declares the ffmpeg "pad" filter for the filter model: one default video pin in and one out, no
 * capability flags set, and an option table of string expressions, a color, an evaluation-mode
 * enum and an aspect rational. Properties map each option to the typed Options collection by key.
 * The eval property converts between the stored int and the nested evalEnum, which ties the enum's
 * numbers to the EnumDef values in the table. The w and h properties use the keys recorded as old
 * names of width and height.
 */
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System.ComponentModel;
using Emby.Media.Model.Types;
using Emby.Ffmpeg.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Pad the input video
    /// </summary>
    [System.Serializable()]
    public sealed class pad : VideoFilterBase
    {
        #region 'Definition properties'

        /// <summary>
        /// Applied to every definition, including both EnumDef entries inside eval.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        /// <summary>
        /// Filter key passed to the base. The OpenCL variant uses a different key and pins but the
        /// same description.
        /// </summary>
        private const string ConstKey = "pad";
        private const string ConstDescription = "Pad the input video";

        /// <summary>
        /// Default video pins with no color format list, in contrast with pad_opencl, which
        /// restricts its pins to ColorFormats.opencl.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin(KeyDefault)
        };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new VideoOutputPin(KeyDefault)
        };

        /// <summary>
        /// Slice threading, timeline and commands are all false. They go to the base in that order.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Hands the shared static OptionDefinitions to the base. Because the collection is static,
        /// any change to it is seen by every pad instance.
        /// </summary>
        public pad() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }
        #endregion

        /// <summary>
        /// width and height are expression strings with null defaults and old names "w" and "h".
        /// eval defaults to 0, which is the "init" EnumDef. aspect is given a default of
        /// Rational(0, 0), a minimum of Rational(0, 0) and a maximum of Rational(short.MaxValue,
        /// 0), in that argument order.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("width", "set the pad area width expression", null, ConstFlags1) { OldFfmpegOptionName = "w" },
            new OptionDefString("height", "set the pad area height expression", null, ConstFlags1) { OldFfmpegOptionName = "h" },
            new OptionDefString("x", "set the x offset expression for the input image position", null, ConstFlags1),
            new OptionDefString("y", "set the y offset expression for the input image position", null, ConstFlags1),
            new OptionDefColor("color", "set the color of the padded area border", null, ConstFlags1),
            new OptionDefEnum("eval", "specify when to evaluate expressions", 0, ConstFlags1)
            {
                new EnumDef("init", "eval expressions once during initialization", 0, "", ConstFlags1),
                new EnumDef("frame", "eval expressions during initialization and per-frame", 1, "", ConstFlags1)
            },
            new OptionDefRational("aspect", "pad to fit an aspect instead of a resolution", new Rational(0, 0), ConstFlags1, new Rational(0, 0), new Rational(short.MaxValue, 0))
        };

        /// <summary>
        /// Set the pad area width expression
        /// </summary>
        [Description("Set the pad area width expression")]
        [DefaultValue(null)]
        public string width { get { return Options.String["width"]; } set { Options.String["width"] = value; } }

        /// <summary>
        /// Set the pad area width expression
        /// </summary>
        [Description("Set the pad area width expression")]
        [DefaultValue(null)]
        public string w { get { return Options.String["w"]; } set { Options.String["w"] = value; } }

        /// <summary>
        /// Set the pad area height expression
        /// </summary>
        [Description("Set the pad area height expression")]
        [DefaultValue(null)]
        public string height { get { return Options.String["height"]; } set { Options.String["height"] = value; } }

        /// <summary>
        /// Set the pad area height expression
        /// </summary>
        [Description("Set the pad area height expression")]
        [DefaultValue(null)]
        public string h { get { return Options.String["h"]; } set { Options.String["h"] = value; } }

        /// <summary>
        /// Set the x offset expression for the input image position
        /// </summary>
        [Description("Set the x offset expression for the input image position")]
        [DefaultValue(null)]
        public string x { get { return Options.String["x"]; } set { Options.String["x"] = value; } }

        /// <summary>
        /// Set the y offset expression for the input image position
        /// </summary>
        [Description("Set the y offset expression for the input image position")]
        [DefaultValue(null)]
        public string y { get { return Options.String["y"]; } set { Options.String["y"] = value; } }

        /// <summary>
        /// Set the color of the padded area border
        /// </summary>
        [Description("Set the color of the padded area border")]
        [DefaultValue(null)]
        public string color { get { return Options.Color["color"]; } set { Options.Color["color"] = value; } }

        /// <summary>
        /// Specify when to evaluate expressions
        /// </summary>
        [Description("Specify when to evaluate expressions")]
        [DefaultValue(0)]
        public evalEnum? eval { get { return (evalEnum?)Options.Int["eval"]; } set { Options.Int["eval"] = (int?)value; } }

        /// <summary>
        /// Pad to fit an aspect instead of a resolution
        /// </summary>
        [Description("Pad to fit an aspect instead of a resolution")]
        [DefaultValue(0)]
        public Rational? aspect { get { return Options.Rational["aspect"]; } set { Options.Rational["aspect"] = value; } }

        /// <summary>
        /// The getter casts Options.Int["eval"] to this enum, and the setter casts back to int.
        /// Each member's number must therefore equal the value of the EnumDef with the same name:
        /// init is 0 and frame is 1.
        /// </summary>
        public enum evalEnum
        {
            /// <summary>
            /// Value 0 matches the "init" EnumDef and the definition default of 0.
            /// </summary>
            [Description("Eval expressions once during initialization")]
            init = 0,
            /// <summary>
            /// Value 1 matches the "frame" EnumDef. Renumbering this member without changing the
            /// definition would make the property report the wrong mode.
            /// </summary>
            [Description("Eval expressions during initialization and per-frame")]
            frame = 1
        }
    }
}
