/*
 * Describes a perspective-correction video filter with one input and one output pin over every
 * color format, with slice threading and timeline on. Its option table holds eight coordinate
 * options, x0 through y3, kept as raw strings. Three enum options choose the interpolation, the
 * direction of the corner mapping and when expressions are evaluated. The constructor passes these
 * fixed settings and the shared static table to VideoFilterBase. The properties then read and
 * write the base class's Options store under the table's keys, strings through Options.String and
 * enums as integers through Options.Int.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Correct the perspective of video
    /// </summary>
    [Serializable]
    public sealed class perspective : VideoFilterBase
    {
        /// <summary>
        /// The same flag combination that is repeated inline on every option and enum value in the
        /// table below.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video;
        private const string ConstKey = "perspective";
        private const string ConstDescription = "Correct the perspective of video";
        /// <summary>
        /// Static pin arrays shared by all instances: one "default" pin at index 0 on each side,
        /// open to AllColorFormats.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin("default", 0, AllColorFormats),
        };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new VideoOutputPin("default", 0, AllColorFormats),
        };
        /// <summary>
        /// Slice threading is on for this filter; timeline is on and commands are off, passed to
        /// the base in that order.
        /// </summary>
        private const Boolean ConstSliceThreading = true;
        private const Boolean ConstTimeline = true;
        private const Boolean ConstCommands = false;

        /// <summary>
        /// Relies on the static OptionDefinitions being built before any instance, which C# static
        /// initialization guarantees; the body adds nothing.
        /// </summary>
        public perspective()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
            return;
        }

        /// <summary>
        /// The option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString(
                key: "x0",
                description: "set top left x coordinate",
                defaultValue: null,
                "0",
                flags: AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video),
            new OptionDefString(
                key: "y0",
                description: "set top left y coordinate",
                defaultValue: null,
                "0",
                flags: AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video),
            new OptionDefString(
                key: "x1",
                description: "set top right x coordinate",
                defaultValue: null,
                "W",
                flags: AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video),
            new OptionDefString(
                key: "y1",
                description: "set top right y coordinate",
                defaultValue: null,
                "0",
                flags: AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video),
            new OptionDefString(
                key: "x2",
                description: "set bottom left x coordinate",
                defaultValue: null,
                "0",
                flags: AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video),
            new OptionDefString(
                key: "y2",
                description: "set bottom left y coordinate",
                defaultValue: null,
                "H",
                flags: AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video),
            new OptionDefString(
                key: "x3",
                description: "set bottom right x coordinate",
                defaultValue: null,
                "W",
                flags: AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video),
            new OptionDefString(
                key: "y3",
                description: "set bottom right y coordinate",
                defaultValue: null,
                "H",
                flags: AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video),
            new OptionDefEnum(
                key: "interpolation",
                description: "set interpolation",
                defaultValue: (int)interpolationEnum.linear,
                flags: AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video,
                minimum: 0,
                maximum: 1,
                unit: null,
                values: new EnumValueCollection
                {
                    { (Int32)interpolationEnum.linear, "linear", "the linear value", AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video },
                    { (Int32)interpolationEnum.cubic, "cubic", "the cubic value", AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video },
                }),
            new OptionDefEnum(
                key: "sense",
                description: "specify the sense of the coordinates",
                defaultValue: (int)senseEnum.source,
                flags: AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video,
                minimum: 0,
                maximum: 1,
                unit: null,
                values: new EnumValueCollection
                {
                    { (Int32)senseEnum.source, "source", "specify locations in source to send to corners in destination", AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video },
                    { (Int32)senseEnum.destination, "destination", "specify locations in destination to send corners of source", AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video },
                }),
            new OptionDefEnum(
                key: "eval",
                description: "specify when to evaluate expressions",
                defaultValue: (int)evalEnum.init,
                flags: AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video | AvOptionFlags.Param,
                minimum: 0,
                maximum: 1,
                unit: null,
                values: new EnumValueCollection
                {
                    { (Int32)evalEnum.init, "init", "eval expressions once during initialization", AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video | AvOptionFlags.Param },
                    { (Int32)evalEnum.frame, "frame", "eval expressions per-frame", AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video | AvOptionFlags.Param },
                }),
        };

        /// <summary>
        /// Set top left x coordinate
        /// </summary>
        [Description("Set top left x coordinate")]
        [DefaultValue(null)]
        public String x0
        {
            // Corners are numbered row by row: 0 top left, 1 top right, 2 bottom left, 3 bottom
            // right, so 2 and 3 are not in clockwise order. Each getter returns whatever string is
            // stored, with no parsing, and a null comes back as null.
            get { return Options.String["x0"]; }
            // The text is stored unchanged; nothing here checks that it is a valid expression.
            set { Options.String["x0"] = value; }
        }

        /// <summary>
        /// Set top left y coordinate
        /// </summary>
        [Description("Set top left y coordinate")]
        [DefaultValue(null)]
        public String y0
        {
            get { return Options.String["y0"]; }
            set { Options.String["y0"] = value; }
        }

        /// <summary>
        /// Set top right x coordinate
        /// </summary>
        [Description("Set top right x coordinate")]
        [DefaultValue(null)]
        public String x1
        {
            // x1 and y1 form the top right corner; like every pair, they are independent strings,
            // so setting one does not touch its partner.
            get { return Options.String["x1"]; }
            set { Options.String["x1"] = value; }
        }

        /// <summary>
        /// Set top right y coordinate
        /// </summary>
        [Description("Set top right y coordinate")]
        [DefaultValue(null)]
        public String y1
        {
            get { return Options.String["y1"]; }
            set { Options.String["y1"] = value; }
        }

        /// <summary>
        /// Set bottom left x coordinate
        /// </summary>
        [Description("Set bottom left x coordinate")]
        [DefaultValue(null)]
        public String x2
        {
            // x2 and y2 form the bottom left corner, which is numbered before the bottom right
            // one.
            get { return Options.String["x2"]; }
            set { Options.String["x2"] = value; }
        }

        /// <summary>
        /// Set bottom left y coordinate
        /// </summary>
        [Description("Set bottom left y coordinate")]
        [DefaultValue(null)]
        public String y2
        {
            get { return Options.String["y2"]; }
            set { Options.String["y2"] = value; }
        }

        /// <summary>
        /// Set bottom right x coordinate
        /// </summary>
        [Description("Set bottom right x coordinate")]
        [DefaultValue(null)]
        public String x3
        {
            // x3 and y3 form the bottom right corner, the last of the four.
            get { return Options.String["x3"]; }
            set { Options.String["x3"] = value; }
        }

        /// <summary>
        /// Set bottom right y coordinate
        /// </summary>
        [Description("Set bottom right y coordinate")]
        [DefaultValue(null)]
        public String y3
        {
            get { return Options.String["y3"]; }
            set { Options.String["y3"] = value; }
        }

        /// <summary>
        /// Set interpolation
        /// </summary>
        [Description("Set interpolation")]
        [DefaultValue((Int32)interpolationEnum.linear)]
        public interpolationEnum? interpolation
        {
            get
            {
                // A null from the store is returned as a null interpolationEnum, not as linear.
                var value = Options.Int["interpolation"];

                // The cast is unchecked: 1 gives cubic, while an integer outside the table's 0 to
                // 1 range yields an unnamed enum value.
                return value == null ? default(interpolationEnum?) : (interpolationEnum)value;
            }

            // Writes linear as 0 and cubic as 1; null is written as a null Int32?.
            set { Options.Int["interpolation"] = (Int32?)value; }
        }

        /// <summary>
        /// Specify the sense of the coordinates
        /// </summary>
        [Description("Specify the sense of the coordinates")]
        [DefaultValue((Int32)senseEnum.source)]
        public senseEnum? sense
        {
            get
            {
                // Chooses which side the coordinates describe, source (0) or destination (1), as
                // the enum descriptions state; a null stays null.
                var value = Options.Int["sense"];

                return value == null ? default(senseEnum?) : (senseEnum)value;
            }

            set { Options.Int["sense"] = (Int32?)value; }
        }

        /// <summary>
        /// Specify when to evaluate expressions
        /// </summary>
        [Description("Specify when to evaluate expressions")]
        [DefaultValue((Int32)evalEnum.init)]
        public evalEnum? eval
        {
            get
            {
                var value = Options.Int["eval"];

                // A stored 1 comes back as frame and a stored 0 as init; a null stays null.
                return value == null ? default(evalEnum?) : (evalEnum)value;
            }

            // Unlike the other two enum options, eval also carries AvOptionFlags.Param on its
            // definition and on its values.
            set { Options.Int["eval"] = (Int32?)value; }
        }

        /// <summary>
        /// Each enum's integers must match the numbers in its EnumValueCollection and the 0 to 1
        /// range set on its definition. The properties convert only by plain casts, so renumbering
        /// breaks the mapping without any error.
        /// </summary>
        public enum evalEnum
        {
            /// <summary>
            /// Eval expressions once during initialization
            /// </summary>
            [Description("Eval expressions once during initialization")]
            init = 0,

            /// <summary>
            /// Eval expressions per-frame
            /// </summary>
            [Description("Eval expressions per-frame")]
            frame = 1,
        }

        /// <summary>
        /// linear = 0 is the definition's default, and the DefaultValue attribute on the
        /// interpolation property repeats it, so the two must stay in step.
        /// </summary>
        public enum interpolationEnum
        {
            /// <summary>
            /// The linear value
            /// </summary>
            [Description("The linear value")]
            linear = 0,

            /// <summary>
            /// The cubic value
            /// </summary>
            [Description("The cubic value")]
            cubic = 1,
        }

        /// <summary>
        /// source = 0 is the default for sense, and the property's DefaultValue attribute repeats
        /// it.
        /// </summary>
        public enum senseEnum
        {
            /// <summary>
            /// Specify locations in source to send to corners in destination
            /// </summary>
            [Description("Specify locations in source to send to corners in destination")]
            source = 0,

            /// <summary>
            /// Specify locations in destination to send corners of source
            /// </summary>
            [Description("Specify locations in destination to send corners of source")]
            destination = 1,
        }
    }
}
