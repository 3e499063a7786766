/*
 * Declares two sealed video filter descriptors, drawbox and drawgraph, that derive from
 * VideoFilterBase and describe a filter key, its pins, its capability flags and its typed options.
 * Each class builds a static OptionDefCollection once and passes it with its pin arrays and flags
 * to the base constructor. The public properties read and write the per-instance Options store
 * under the same string keys the definitions use. A property therefore only maps to a real option
 * while its key string matches an entry in OptionDefinitions.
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
using Rational = Emby.Media.Model.Types.Rational;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Filter descriptor with one video input and one video output, both accepting every color
    /// format in AllColorFormats, so the box is drawn without forcing a format change.
    /// </summary>
    [Serializable]
    public sealed class drawbox : VideoFilterBase
    {
        /// <summary>
        /// Every option here carries the same video and filtering flags, combined once so each
        /// definition can share them.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.FilteringParam;

        private const string ConstKey = "drawbox";
        private const string ConstDescription = "Draw a colored box on the input video";
        /// <summary>
        /// Pin index 0 is the single input; the output pin below uses the same index and the same
        /// format list.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new VideoInputPin(0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin(0, AllColorFormats) };
        /// <summary>
        /// Timeline support is on while slice threading and runtime commands are off; these three
        /// flags are handed to the base unchanged.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// OptionDefinitions is a static property initialized with the static fields, so the
        /// collection already exists when any instance constructor reads it.
        /// </summary>
        public drawbox() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Long and short names such as width and w are defined as separate keys, so each alias
        /// keeps its own value in Options and setting one does not fill in the other.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("x", "Set horizontal position of the left box edge", null, ConstFlags1),
            new OptionDefString("y", "Set vertical position of the top box edge", null, ConstFlags1),
            new OptionDefString("width", "Set width of the box", null, ConstFlags1),
            new OptionDefString("w", "Set width of the box", null, ConstFlags1),
            new OptionDefString("height", "Set height of the box", null, ConstFlags1),
            new OptionDefString("h", "Set height of the box", null, ConstFlags1),
            new OptionDefColor("color", "Set color of the box", null, ConstFlags1),
            new OptionDefColor("c", "Set color of the box", null, ConstFlags1),
            new OptionDefString("thickness", "Set the box thickness", null, ConstFlags1),
            new OptionDefString("t", "Set the box thickness", null, ConstFlags1),
            new OptionDefBool("replace", "Replace color & alpha", null, ConstFlags1),
            new OptionDefString("box_source", "Use datas from bounding box in side data", "side_data_video_enc_params", ConstFlags1),
        };

        /// <summary>
        /// Named BoxLeft here but stored under the key x; renaming the property does not change the
        /// option it writes.
        /// </summary>
        [Description("Set horizontal position of the left box edge")]
        [DefaultValue(null)]
        public string BoxLeft { get => Options.String["x"]; set => Options.String["x"] = value; }

        [Description("Set vertical position of the top box edge")]
        [DefaultValue(null)]
        public string BoxTop { get => Options.String["y"]; set => Options.String["y"] = value; }

        [Description("Set width of the box")]
        [DefaultValue(null)]
        public string width { get => Options.String["width"]; set => Options.String["width"] = value; }

        /// <summary>
        /// Reads and writes only the w key, independent of the width property above.
        /// </summary>
        [Description("Set width of the box")]
        [DefaultValue(null)]
        public string ShortWidth { get => Options.String["w"]; set => Options.String["w"] = value; }

        [Description("Set height of the box")]
        [DefaultValue(null)]
        public string height { get => Options.String["height"]; set => Options.String["height"] = value; }

        [Description("Set height of the box")]
        [DefaultValue(null)]
        public string ShortHeight { get => Options.String["h"]; set => Options.String["h"] = value; }

        /// <summary>
        /// Defined as a color option but reached through the string accessor of Options, so callers
        /// pass the color as text.
        /// </summary>
        [Description("Set color of the box")]
        [DefaultValue(null)]
        public string color { get => Options.String["color"]; set => Options.String["color"] = value; }

        [Description("Set color of the box")]
        [DefaultValue(null)]
        public string ShortColor { get => Options.String["c"]; set => Options.String["c"] = value; }

        [Description("Set the box thickness")]
        [DefaultValue(null)]
        public string thickness { get => Options.String["thickness"]; set => Options.String["thickness"] = value; }

        [Description("Set the box thickness")]
        [DefaultValue(null)]
        public string ShortThickness { get => Options.String["t"]; set => Options.String["t"] = value; }

        /// <summary>
        /// Nullable so that leaving it unset is distinct from an explicit false; the attribute
        /// reports false as the default.
        /// </summary>
        [Description("Replace color & alpha")]
        [DefaultValue(false)]
        public bool? replace { get => Options.Bool["replace"]; set => Options.Bool["replace"] = value; }
        
        /// <summary>
        /// The definition gives this option a non-null default string, while the property itself
        /// carries no DefaultValue attribute.
        /// </summary>
        [Description("Use datas from bounding box in side data")]
        public string box_source { get => Options.String["box_source"]; set => Options.String["box_source"] = value; }
    }

    /// <summary>
    /// Filter descriptor that plots up to four metadata series as a graph; its output is fixed to
    /// RGB24 whatever format comes in.
    /// </summary>
    [Serializable]
    public sealed class drawgraph : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.FilteringParam;

        private const string ConstKey = "drawgraph";
        private const string ConstDescription = "Draw a graph using input video metadata";
        /// <summary>
        /// Unlike drawbox, the pins here are created with the name default as well as index 0.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, AllColorFormats) };
        /// <summary>
        /// Only RGB24 is offered on the output, so any following filter must accept that format or
        /// a conversion is needed.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, new[] { ColorFormats.RGB24 }) };
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Timeline, slice threading and commands are all disabled for this filter.
        /// </summary>
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Passes the shared static OptionDefinitions, so every instance describes the same option
        /// set.
        /// </summary>
        public drawgraph() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Options come as four pairs of metadata key and foreground color expression, then
        /// background, value range, drawing mode, slide mode, size and rate.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString("m1", "set 1st metadata key", null, ConstFlags1),
            new OptionDefString("fg1", "set 1st foreground color expression", null, ConstFlags1),
            new OptionDefString("m2", "set 2nd metadata key", null, ConstFlags1),
            new OptionDefString("fg2", "set 2nd foreground color expression", null, ConstFlags1),
            new OptionDefString("m3", "set 3rd metadata key", null, ConstFlags1),
            new OptionDefString("fg3", "set 3rd foreground color expression", null, ConstFlags1),
            new OptionDefString("m4", "set 4th metadata key", null, ConstFlags1),
            new OptionDefString("fg4", "set 4th foreground color expression", null, ConstFlags1),
            new OptionDefColor("bg", "set background color", null, ConstFlags1),
            new OptionDefFloat("min", "set minimal value", -1F, ConstFlags1, Int32.MinValue, Int32.MaxValue),
            new OptionDefFloat("max", "set maximal value", 1F, ConstFlags1, Int32.MinValue, Int32.MaxValue),
            new OptionDefEnum("mode", "set graph mode", 2, ConstFlags1, 0, 2, null, new EnumValueCollection
            {
                { 0, "bar", "draw bars", ConstFlags1 },
                { 1, "dot", "draw dots", ConstFlags1 },
                { 2, "line", "draw lines", ConstFlags1 },
            }),
            new OptionDefEnum("slide", "set slide mode", 0, ConstFlags1, 0, 4, null, new EnumValueCollection
            {
                { 0, "frame", "draw new frames", ConstFlags1 },
                { 1, "replace", "replace old columns with new", ConstFlags1 },
                { 2, "scroll", "scroll from right to left", ConstFlags1 },
                { 3, "rscroll", "scroll from left to right", ConstFlags1 },
                { 4, "picture", "display graph in single frame", ConstFlags1 },
            }),
            new OptionDefImageSize("size", "set graph size", null, ConstFlags1),
            new OptionDefImageSize("s", "set graph size", null, ConstFlags1),
            new OptionDefVideoRate("rate", "set video rate", null, ConstFlags1),
            new OptionDefVideoRate("r", "set video rate", null, ConstFlags1),
        };


        [Description("Set 1st metadata key")]
        [DefaultValue(null)]
        public string FirstMetadataKey { get => Options.String["m1"]; set => Options.String["m1"] = value; }

        [Description("Set 1st foreground color expression")]
        [DefaultValue(null)]
        public string FirstForegroundColor { get => Options.String["fg1"]; set => Options.String["fg1"] = value; }

        [Description("Set 2nd metadata key")]
        [DefaultValue(null)]
        public string SecondMetadataKey { get => Options.String["m2"]; set => Options.String["m2"] = value; }

        [Description("Set 2nd foreground color expression")]
        [DefaultValue(null)]
        public string SecondForegroundColor { get => Options.String["fg2"]; set => Options.String["fg2"] = value; }

        [Description("Set 3rd metadata key")]
        [DefaultValue(null)]
        public string ThirdMetadataKey { get => Options.String["m3"]; set => Options.String["m3"] = value; }

        [Description("Set 3rd foreground color expression")]
        [DefaultValue(null)]
        public string ThirdForegroundColor { get => Options.String["fg3"]; set => Options.String["fg3"] = value; }

        [Description("Set 4th metadata key")]
        [DefaultValue(null)]
        public string FourthMetadataKey { get => Options.String["m4"]; set => Options.String["m4"] = value; }

        [Description("Set 4th foreground color expression")]
        [DefaultValue(null)]
        public string FourthForegroundColor { get => Options.String["fg4"]; set => Options.String["fg4"] = value; }

        /// <summary>
        /// Unlike the drawbox colors, this one goes through the Color accessor of Options.
        /// </summary>
        [Description("Set background color")]
        [DefaultValue(null)]
        public string BackgroundColor { get => Options.Color["bg"]; set => Options.Color["bg"] = value; }

        /// <summary>
        /// The attribute default of -1 matches the -1F given in the definition.
        /// </summary>
        [Description("Set minimal value")]
        [DefaultValue(-1)]
        public float? min { get => Options.Float["min"]; set => Options.Float["min"] = value; }

        [Description("Set maximal value")]
        [DefaultValue(1)]
        public float? max { get => Options.Float["max"]; set => Options.Float["max"] = value; }

        /// <summary>
        /// The enum is stored as a plain int; for example setting modeEnum.dot writes 1, which the
        /// definition lists as dot, and reading 1 back yields modeEnum.dot.
        /// </summary>
        [Description("Set graph mode")]
        [DefaultValue(2)]
        public modeEnum? mode { get => (modeEnum?)Options.Int["mode"]; set => Options.Int["mode"] = (int?)value; }

        /// <summary>
        /// Member values must equal the numbers in the mode EnumValueCollection, since conversion
        /// is a direct cast with no lookup by name.
        /// </summary>
        public enum modeEnum
        {
            [Description("Draw bars")]
            bar = 0,
            [Description("Draw dots")]
            dot = 1,
            [Description("Draw lines")]
            line = 2,
        }

        /// <summary>
        /// Stored as an int in the same way as mode; for example slideEnum.scroll writes 2 and null
        /// clears the value.
        /// </summary>
        [Description("Set slide mode")]
        [DefaultValue(0)]
        public slideEnum? slide { get => (slideEnum?)Options.Int["slide"]; set => Options.Int["slide"] = (int?)value; }

        /// <summary>
        /// Five members numbered 0 to 4, matching the range and entries of the slide definition.
        /// </summary>
        public enum slideEnum
        {
            [Description("Draw new frames")]
            frame = 0,
            [Description("Replace old columns with new")]
            replace = 1,
            [Description("Scroll from right to left")]
            scroll = 2,
            [Description("Scroll from left to right")]
            rscroll = 3,
            [Description("Display graph in single frame")]
            picture = 4,
        }

        /// <summary>
        /// Kept as a nullable System.Drawing.Size through the ImageSize accessor; null leaves the
        /// size unset.
        /// </summary>
        [Description("Set graph size")]
        [DefaultValue(null)]
        public Size? size { get => Options.ImageSize["size"]; set => Options.ImageSize["size"] = value; }

        [Description("Set graph size")]
        [DefaultValue(null)]
        public Size? ShortSize { get => Options.ImageSize["s"]; set => Options.ImageSize["s"] = value; }

        /// <summary>
        /// Rate is held as the Rational type aliased at the top and accessed through the VideoRate
        /// accessor; null leaves it unset.
        /// </summary>
        [Description("Set video rate")]
        [DefaultValue(null)]
        public Rational? rate { get => Options.VideoRate["rate"]; set => Options.VideoRate["rate"] = value; }

        [Description("Set video rate")]
        [DefaultValue(null)]
        public Rational? ShortRate { get => Options.VideoRate["r"]; set => Options.VideoRate["r"] = value; }
    }
}
