/*
 * Declares the supertonemap_opencl video filter: its option value enums, its fixed pin layout and
 * the option definition table that the constructor hands to VideoFilterBase. The single input pin
 * and the single output pin both accept only the opencl pixel format, so frames must already be
 * OpenCL frames when they arrive and leave in that form. The nested enums supply values to the
 * typed properties in the other part of the class. OptionDefinitions repeats the same names and
 * numbers with their flags, defaults and bounds, so the two must change together.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed partial class supertonemap_opencl : VideoFilterBase
    {
        #region Enums

        /// <summary>
        /// Values 0 to 6 match the tonemap entries in OptionDefinitions one for one, and that
        /// definition bounds the option to exactly this range.
        /// </summary>
        public enum tonemapEnum
        {
            [Description("The none value")]
            none = 0,

            [Description("The linear value")]
            linear = 1,

            [Description("The gamma value")]
            gamma = 2,

            [Description("The clip value")]
            clip = 3,

            [Description("The reinhard value")]
            reinhard = 4,

            [Description("The hable value")]
            hable = 5,

            [Description("The mobius value")]
            mobius = 6,
        }

        /// <summary>
        /// bt2020 is 14 for the transfer options but 9 for matrix and primaries, so numbers cannot
        /// be copied between these enums.
        /// </summary>
        public enum transferEnum
        {
            [Description("The bt709 value")]
            bt709 = 1,

            [Description("The bt2020 value")]
            bt2020 = 14,
        }

        /// <summary>
        /// This has the same members and numbers as transferEnum but is a separate type, used for
        /// the t key.
        /// </summary>
        public enum tEnum
        {
            [Description("The bt709 value")]
            bt709 = 1,

            [Description("The bt2020 value")]
            bt2020 = 14,
        }

        /// <summary>
        /// matrix, m, primaries and p all share these two values, 1 and 9.
        /// </summary>
        public enum matrixEnum
        {
            [Description("The bt709 value")]
            bt709 = 1,

            [Description("The bt2020 value")]
            bt2020 = 9,
        }

        public enum mEnum
        {
            [Description("The bt709 value")]
            bt709 = 1,

            [Description("The bt2020 value")]
            bt2020 = 9,
        }

        public enum primariesEnum
        {
            [Description("The bt709 value")]
            bt709 = 1,

            [Description("The bt2020 value")]
            bt2020 = 9,
        }

        public enum pEnum
        {
            [Description("The bt709 value")]
            bt709 = 1,

            [Description("The bt2020 value")]
            bt2020 = 9,
        }

        /// <summary>
        /// C# allows members with equal values: tv and limited both map to 1, and pc and full to 2.
        /// ToString or Enum.GetName on such a value may return either name.
        /// </summary>
        public enum rangeEnum
        {
            [Description("The tv value")]
            tv = 1,

            [Description("The pc value")]
            pc = 2,

            [Description("The limited value")]
            limited = 1,

            [Description("The full value")]
            full = 2,
        }

        public enum rEnum
        {
            [Description("The tv value")]
            tv = 1,

            [Description("The pc value")]
            pc = 2,

            [Description("The limited value")]
            limited = 1,

            [Description("The full value")]
            full = 2,
        }
        #endregion

        /// <summary>
        /// This is the flag combination that every option definition below spells out inline.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "supertonemap_opencl";
        private const string ConstDescription = "perform HDR to SDR conversion with tonemapping";
        /// <summary>
        /// One static array serves every instance. Each pin is named default at index 0 and lists
        /// only ColorFormats.opencl.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, new[] { ColorFormats.opencl }) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, new[] { ColorFormats.opencl }) };
        /// <summary>
        /// All three of these are false, and they reach the base constructor in this order, right
        /// after the pins.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// The constructor takes no arguments, and everything it passes is static.
        /// OptionDefinitions is initialized along with the other statics before any instance
        /// constructor runs, so the base never receives a null table.
        /// </summary>
        public supertonemap_opencl() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// In each OptionDefEnum, the number before the flags matches the DefaultValue on the
        /// property, and the two numbers after the flags bound the value. tonemap defaults to 0
        /// within 0..6, transfer and t default to 1, and matrix, primaries, range and their short
        /// forms default to -1. All of them except tonemap are bounded by -1..2147483647
        /// (int.MaxValue). The doubles use 1.7976931348623157E+308, which is double.MaxValue, as
        /// their upper bound. peak defaults to 0 with a floor of 0, param has a null default and a
        /// null floor, and desat defaults to 0.5. format has no default.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum("tonemap", "tonemap algorithm selection", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 6, null, new EnumValueCollection
                {
                    {0, "none", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {1, "linear", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {2, "gamma", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {3, "clip", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {4, "reinhard", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {5, "hable", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {6, "mobius", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                }),
            new OptionDefEnum("transfer", "set transfer characteristic", 1, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, -1, 2147483647, null, new EnumValueCollection
                {
                    {1, "bt709", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {14, "bt2020", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                }),
            new OptionDefEnum("t", "set transfer characteristic", 1, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, -1, 2147483647, null, new EnumValueCollection
                {
                    {1, "bt709", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {14, "bt2020", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                }),
            new OptionDefEnum("matrix", "set colorspace matrix", -1, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, -1, 2147483647, null, new EnumValueCollection
                {
                    {1, "bt709", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {9, "bt2020", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                }),
            new OptionDefEnum("m", "set colorspace matrix", -1, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, -1, 2147483647, null, new EnumValueCollection
                {
                    {1, "bt709", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {9, "bt2020", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                }),
            new OptionDefEnum("primaries", "set color primaries", -1, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, -1, 2147483647, null, new EnumValueCollection
                {
                    {1, "bt709", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {9, "bt2020", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                }),
            new OptionDefEnum("p", "set color primaries", -1, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, -1, 2147483647, null, new EnumValueCollection
                {
                    {1, "bt709", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {9, "bt2020", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                }),
            new OptionDefEnum("range", "set color range", -1, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, -1, 2147483647, null, new EnumValueCollection
                {
                    {1, "tv", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {2, "pc", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {1, "limited", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {2, "full", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                }),
            new OptionDefEnum("r", "set color range", -1, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, -1, 2147483647, null, new EnumValueCollection
                {
                    {1, "tv", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {2, "pc", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {1, "limited", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    {2, "full", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                }),
            new OptionDefPixFmt("format", "output pixel format", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefDouble("peak", "signal peak override", 0, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 1.7976931348623157E+308),
            new OptionDefDouble("param", "tonemap parameter", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, null, 1.7976931348623157E+308),
            new OptionDefDouble("desat", "desaturation parameter", 0.5, AvOptionFlags.VideoParam | AvOptionFlags.Filtering, 0, 1.7976931348623157E+308),
        };
    }
}
