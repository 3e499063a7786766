/*
 * Describes a video filter with the key "datascope" that has one input pin and one output pin, and
 * exposes its eight option definitions as typed, nullable properties. Each property reads and
 * writes one slot of the base class's Options store. The slot is picked by value type (ImageSize,
 * Int, Bool or Float) and by option name, so a property's type has to match the OptionTypes entry
 * of the same name. The constructor hands the constants and the static OptionDefinitions
 * collection to VideoFilterBase, which holds the option store.
 */
using System.Drawing;
using Emby.Ffmpeg.Model.Features.Filters.DynamicAttributes;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Options.Data;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Collections;
using System;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class datascope : VideoFilterBase
    {
        /// <summary>
        /// Every option definition below uses these same flags, which mark each one as a video
        /// parameter applied during filtering.
        /// </summary>
        const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        const string ConstKey = "datascope";
        const string ConstDescription = "Video data analysis";
        static readonly InputPin[] ConstInputs = new InputPin[] { InputPin.Default };
        static readonly OutputPin[] ConstOutputs = new OutputPin[] { OutputPin.Default };
        /// <summary>
        /// Slice threading is declared on, and timeline support and runtime commands are declared
        /// off. These three flags reach the base constructor in that fixed order.
        /// </summary>
        const bool ConstSliceThreading = true;
        const bool ConstTimeline = false;
        const bool ConstCommands = false;

        public datascope() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Static and built once, so every instance shares the same definitions. The constructor
        /// passes this collection to the base, and the static initializer runs before the first
        /// instance is created.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
            new OptionDef("size", "Set output size", OptionTypes.ImageSize, ConstFlags1, "s"),
            new OptionDef("x", "Set x offset", OptionTypes.Int, ConstFlags1, new OptionRange<int>(0, 2147483647)),
            new OptionDef("y", "Set y offset", OptionTypes.Int, ConstFlags1, new OptionRange<int>(0, 2147483647)),
            new OptionDef("mode", "Set scope mode", OptionTypes.Int, ConstFlags1, modeEnum.mono),
            new OptionDef("axis", "Draw column/row numbers", OptionTypes.Bool, ConstFlags1, false),
            new OptionDef("opacity", "Set background opacity", OptionTypes.Float, ConstFlags1, new OptionRange<float>(0f, 1f), 0.75f),
            new OptionDef("format", "Set display number format", OptionTypes.Int, ConstFlags1, formatEnum.hex),
            new OptionDef("components", "Set components to display", OptionTypes.Int, ConstFlags1, new OptionRange<int>(1, 15), 15)
        );

        [DefaultValue(null)]
        [Description("Set output size")]
        public Size? size { get { return Options.ImageSize["size"]; } set { Options.ImageSize["size"] = value; } }

        /// <summary>
        /// Reads and writes the key "s" rather than "size"; "s" also appears as the last argument
        /// of the size definition.
        /// </summary>
        [DefaultValue(null)]
        [Description("Set output size")]
        public Size? s { get { return Options.ImageSize["s"]; } set { Options.ImageSize["s"] = value; } }

        [DefaultValue(0)]
        [Description("Set x offset")]
        public int? x { get { return Options.Int["x"]; } set { Options.Int["x"] = value; } }

        [DefaultValue(0)]
        [Description("Set y offset")]
        public int? y { get { return Options.Int["y"]; } set { Options.Int["y"] = value; } }

        /// <summary>
        /// The cast from int? keeps null as null and turns any stored integer into a modeEnum
        /// without a range check. A stored 5 reads back as an undefined member instead of failing,
        /// and setting color stores 1.
        /// </summary>
        [DefaultValue(0)]
        [Description("Set scope mode")]
        public modeEnum? mode { get { return (modeEnum?)Options.Int["mode"]; } set { Options.Int["mode"] = (int?)value; } }

        [DefaultValue(false)]
        [Description("Draw column/row numbers")]
        public bool? axis { get { return Options.Bool["axis"]; } set { Options.Bool["axis"] = value; } }

        [DefaultValue(0.75)]
        [Description("Set background opacity")]
        public float? opacity { get { return Options.Float["opacity"]; } set { Options.Float["opacity"] = value; } }

        [DefaultValue(0)]
        [Description("Set display number format")]
        public formatEnum? format { get { return (formatEnum?)Options.Int["format"]; } set { Options.Int["format"] = (int?)value; } }

        /// <summary>
        /// The definition limits this option to 1 through 15, and its default is the upper bound,
        /// 15.
        /// </summary>
        [DefaultValue(15)]
        [Description("Set components to display")]
        public int? components { get { return Options.Int["components"]; } set { Options.Int["components"] = value; } }

        public enum modeEnum
        {
            [Description("The mono value")]
            mono,
            [Description("The color value")]
            color,
            [Description("The color2 value")]
            color2
        }

        public enum formatEnum
        {
            [Description("The hex value")]
            hex,
            [Description("The dec value")]
            dec
        }
    }
}
