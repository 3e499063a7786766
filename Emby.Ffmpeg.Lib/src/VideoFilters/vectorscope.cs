/*
 * Describes the vectorscope video filter as a typed object. The constructor hands the base class
 * fixed metadata: the key, a description, one video input pin, one video output pin and three
 * capability switches, together with the static OptionDefinitions table. Each public property is a
 * thin view over the inherited Options store and reads and writes only its own key. Integer
 * choices are cast to and from nested enums, and flag sets pass through FlagsConverter as strings.
 * Long option names and their short aliases are separate definitions with separate keys, and each
 * has its own property and its own enum type.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Extensions;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    ///<inheritdoc/>
    [Serializable]
    public sealed class vectorscope : VideoFilterBase
    {
        /// <summary>
        /// Combines the VideoParam and Filtering flags. Each option definition and each named value
        /// below writes out this same combination inline.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        /// <summary>
        /// Passed as the first base constructor argument and used as the filter key. It matches the
        /// filter name that the option definitions belong to.
        /// </summary>
        private const string ConstKey = "vectorscope";
        /// <summary>
        /// Short human-readable text passed second to the base constructor. The Description
        /// attributes on the properties carry their own texts and do not read this constant.
        /// </summary>
        private const string ConstDescription = "Video vectorscope";

        /// <summary>
        /// One input pin named "default", built with 0 and an empty ColorFormats array, so it names
        /// no specific color formats. The array is static, so every vectorscope instance passes the
        /// same pin objects to the base class.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0, new ColorFormats[0])
        };

        /// <summary>
        /// Mirrors the input side with one "default" video output pin that has an empty format
        /// list. This array is static too and is shared by all instances.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new ColorFormats[0])
        };

        /// <summary>
        /// False, so slice threading is not declared for this filter. It is the fifth base
        /// constructor argument, ahead of ConstCommands and ConstTimeline.
        /// </summary>
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// False, so timeline support is not declared. It is declared before ConstCommands but
        /// passed after it, as the seventh base constructor argument.
        /// </summary>
        private const bool ConstTimeline = false;
        /// <summary>
        /// False, so no runtime commands are declared. It is passed sixth, between
        /// ConstSliceThreading and ConstTimeline.
        /// </summary>
        private const bool ConstCommands = false;

        ///<inheritdoc/>
        public vectorscope()
            : base(
                ConstKey,
                ConstDescription,
                ConstInputs,
                ConstOutputs,
                ConstSliceThreading,
                ConstCommands,
                ConstTimeline,
                OptionDefinitions)
        {
        }

        ///<inheritdoc/>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum(
                key: "mode",
                description: "set vectorscope mode",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 5,
                type: null,
                values: new EnumValueCollection
                {
                    { 0, "gray", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 0, "tint", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 1, "color", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 2, "color2", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 3, "color3", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 4, "color4", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 5, "color5", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
                }),
            new OptionDefEnum(
                key: "m",
                description: "set vectorscope mode",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 5,
                type: null,
                values: new EnumValueCollection
                {
                    { 0, "gray", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 0, "tint", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 1, "color", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 2, "color2", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 3, "color3", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 4, "color4", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 5, "color5", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
                }),
            new OptionDefInt(
                key: "x",
                description: "set color component on X axis",
                defaultValue: 1,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 2),
            new OptionDefInt(
                key: "y",
                description: "set color component on Y axis",
                defaultValue: 2,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 2),
            new OptionDefFloat(
                key: "intensity",
                description: "set intensity",
                defaultValue: 0.004,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0.0,
                max: 1.0),
            new OptionDefFloat(
                key: "i",
                description: "set intensity",
                defaultValue: 0.004,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0.0,
                max: 1.0),
            new OptionDefEnum(
                key: "envelope",
                description: "set envelope",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 3,
                type: null,
                values: new EnumValueCollection
                {
                    { 0, "none", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 1, "instant", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 2, "peak", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 3, "peak+instant", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
                }),
            new OptionDefEnum(
                key: "e",
                description: "set envelope",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 3,
                type: null,
                values: new EnumValueCollection
                {
                    { 0, "none", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 1, "instant", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 2, "peak", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 3, "peak+instant", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
                }),
            new OptionDefEnum(
                key: "graticule",
                description: "set graticule",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 3,
                type: null,
                values: new EnumValueCollection
                {
                    { 0, "none", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 1, "green", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 2, "color", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 3, "invert", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
                }),
            new OptionDefEnum(
                key: "g",
                description: "set graticule",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 3,
                type: null,
                values: new EnumValueCollection
                {
                    { 0, "none", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 1, "green", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 2, "color", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 3, "invert", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
                }),
            new OptionDefFloat(
                key: "opacity",
                description: "set graticule opacity",
                defaultValue: 0.75,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0.0,
                max: 1.0),
            new OptionDefFloat(
                key: "o",
                description: "set graticule opacity",
                defaultValue: 0.75,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0.0,
                max: 1.0),
            new OptionDefFlags(
                key: "flags",
                description: "set graticule flags",
                defaultValue: null,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                values: new FlagValueCollection
                {
                    { "white", "draw white point", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { "black", "draw black point", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { "name", "draw point name", AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
                }),
            new OptionDefFlags(
                key: "f",
                description: "set graticule flags",
                defaultValue: null,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                values: new FlagValueCollection
                {
                    { "white", "draw white point", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { "black", "draw black point", AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { "name", "draw point name", AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
                }),
            new OptionDefFloat(
                key: "bgopacity",
                description: "set background opacity",
                defaultValue: 0.3,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0.0,
                max: 1.0),
            new OptionDefFloat(
                key: "b",
                description: "set background opacity",
                defaultValue: 0.3,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0.0,
                max: 1.0),
            new OptionDefFloat(
                key: "lthreshold",
                description: "set low threshold",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: (float)0,
                max: 1.0f),
            new OptionDefFloat(
                key: "l",
                description: "set low threshold",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: (float)0,
                max: 1.0f),
            new OptionDefFloat(
                key: "hthreshold",
                description: "set high threshold",
                defaultValue: 1.0f,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: (float)0,
                max: 1.0f),
            new OptionDefFloat(
                key: "h",
                description: "set high threshold",
                defaultValue: 1.0f,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: (float)0,
                max: 1.0f),
            new OptionDefEnum(
                key: "colorspace",
                description: "set colorspace",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 2,
                type: null,
                values: new EnumValueCollection
                {
                    { 0, "auto", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 1, "601", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 2, "709", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
                }),
            new OptionDefEnum(
                key: "c",
                description: "set colorspace",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 2,
                type: null,
                values: new EnumValueCollection
                {
                    { 0, "auto", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 1, "601", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering },
                    { 2, "709", null, AvOptionFlags.VideoParam | AvOptionFlags.Filtering }
                }),
            new OptionDefFloat(
                key: "tint0",
                description: "set 1st tint",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: (float)-1,
                max: 1.0f),
            new OptionDefFloat(
                key: "t0",
                description: "set 1st tint",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: (float)-1,
                max: 1.0f),
            new OptionDefFloat(
                key: "tint1",
                description: "set 2nd tint",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: (float)-1,
                max: 1.0f),
            new OptionDefFloat(
                key: "t1",
                description: "set 2nd tint",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: (float)-1,
                max: 1.0f)
        };

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set vectorscope mode")]
        [DefaultValue(0)]
        public modeEnum? mode { get => (modeEnum?)Options.Int["mode"]; set => Options.Int["mode"] = (int?)value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set vectorscope mode")]
        [DefaultValue(0)]
        public mEnum? ModeShortcut { get => (mEnum?)Options.Int["m"]; set => Options.Int["m"] = (int?)value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set color component on X axis")]
        [DefaultValue(1)]
        public int? XComponent { get => Options.Int["x"]; set => Options.Int["x"] = value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set color component on Y axis")]
        [DefaultValue(2)]
        public int? YComponent { get => Options.Int["y"]; set => Options.Int["y"] = value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set intensity")]
        [DefaultValue(0.004)]
        public float? intensity { get => Options.Float["intensity"]; set => Options.Float["intensity"] = value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set intensity")]
        [DefaultValue(0.004)]
        public float? IntensityShortcut { get => Options.Float["i"]; set => Options.Float["i"] = value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set envelope")]
        [DefaultValue(0)]
        public envelopeEnum? envelope { get => (envelopeEnum?)Options.Int["envelope"]; set => Options.Int["envelope"] = (int?)value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set envelope")]
        [DefaultValue(0)]
        public eEnum? EnvelopeShortcut { get => (eEnum?)Options.Int["e"]; set => Options.Int["e"] = (int?)value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set graticule")]
        [DefaultValue(0)]
        public graticuleEnum? graticule { get => (graticuleEnum?)Options.Int["graticule"]; set => Options.Int["graticule"] = (int?)value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set graticule")]
        [DefaultValue(0)]
        public gEnum? GraticuleShortcut { get => (gEnum?)Options.Int["g"]; set => Options.Int["g"] = (int?)value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set graticule opacity")]
        [DefaultValue(0.75)]
        public float? opacity { get => Options.Float["opacity"]; set => Options.Float["opacity"] = value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set graticule opacity")]
        [DefaultValue(0.75)]
        public float? OpacityShortcut { get => Options.Float["o"]; set => Options.Float["o"] = value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set graticule flags")]
        [DefaultValue(null)]
        public flagsEnum? flags { get => FlagsConverter.ParseAsFlags<flagsEnum>(Options.Flags["flags"]); set => Options.Flags["flags"] = FlagsConverter.ToFlagsString(value); }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set graticule flags")]
        [DefaultValue(null)]
        public fEnum? PointFlagsShortcut { get => FlagsConverter.ParseAsFlags<fEnum>(Options.Flags["f"]); set => Options.Flags["f"] = FlagsConverter.ToFlagsString(value); }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set background opacity")]
        [DefaultValue(0.3)]
        public float? bgopacity { get => Options.Float["bgopacity"]; set => Options.Float["bgopacity"] = value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set background opacity")]
        [DefaultValue(0.3)]
        public float? BackgroundOpacityShortcut { get => Options.Float["b"]; set => Options.Float["b"] = value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set low threshold")]
        [DefaultValue(0)]
        public float? lthreshold { get => Options.Float["lthreshold"]; set => Options.Float["lthreshold"] = value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set low threshold")]
        [DefaultValue(0)]
        public float? LowThresholdShortcut { get => Options.Float["l"]; set => Options.Float["l"] = value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set high threshold")]
        [DefaultValue(1)]
        public float? hthreshold { get => Options.Float["hthreshold"]; set => Options.Float["hthreshold"] = value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set high threshold")]
        [DefaultValue(1)]
        public float? HighThresholdShortcut { get => Options.Float["h"]; set => Options.Float["h"] = value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set colorspace")]
        [DefaultValue(0)]
        public colorspaceEnum? colorspace { get => (colorspaceEnum?)Options.Int["colorspace"]; set => Options.Int["colorspace"] = (int?)value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set colorspace")]
        [DefaultValue(0)]
        public cEnum? ColorspaceShortcut { get => (cEnum?)Options.Int["c"]; set => Options.Int["c"] = (int?)value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set 1st tint")]
        [DefaultValue(0)]
        public float? tint0 { get => Options.Float["tint0"]; set => Options.Float["tint0"] = value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set 1st tint")]
        [DefaultValue(0)]
        public float? FirstTintShortcut { get => Options.Float["t0"]; set => Options.Float["t0"] = value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set 2nd tint")]
        [DefaultValue(0)]
        public float? tint1 { get => Options.Float["tint1"]; set => Options.Float["tint1"] = value; }

        ///<inheritdoc cref="vectorscope"/>
        [Description("Set 2nd tint")]
        [DefaultValue(0)]
        public float? SecondTintShortcut { get => Options.Float["t1"]; set => Options.Float["t1"] = value; }

        ///<inheritdoc/>
        public enum modeEnum
        {
            /// <summary>
            /// The numbers in this enum are the integers stored under "mode", so the mode property
            /// converts numerically and never looks anything up by name. gray is 0, which is also
            /// the default declared for "mode".
            /// </summary>
            [Description("The gray value")]
            gray = 0,

            /// <summary>
            /// tint shares 0 with gray, as it does in the "mode" definition. A stored 0 therefore
            /// casts to a value that compares equal to both members. Enum.ToString on 0 may yield
            /// either name, and a switch cannot list both as separate cases because duplicate case
            /// labels do not compile.
            /// </summary>
            [Description("The tint value")]
            tint = 0,

            /// <summary>
            /// color is 1. For example, setting mode to color stores the integer 1 under "mode".
            /// </summary>
            [Description("The color value")]
            color = 1,

            /// <summary>
            /// color2 is 2; its value follows color directly.
            /// </summary>
            [Description("The color2 value")]
            color2 = 2,

            /// <summary>
            /// color3 is 3.
            /// </summary>
            [Description("The color3 value")]
            color3 = 3,

            /// <summary>
            /// color4 is 4.
            /// </summary>
            [Description("The color4 value")]
            color4 = 4,

            /// <summary>
            /// color5 is 5, the top of the 0..5 range declared for "mode". The cast in the getter
            /// does not check that range, so an integer such as 7 in Options would come back as an
            /// unnamed modeEnum value instead of failing.
            /// </summary>
            [Description("The color5 value")]
            color5 = 5
        }

        ///<inheritdoc/>
        public enum mEnum
        {
            /// <summary>
            /// Repeats modeEnum member for member so that the "m" alias has its own property type.
            /// Values of the two enums are not interchangeable without a cast.
            /// </summary>
            [Description("The gray value")]
            gray = 0,

            /// <summary>
            /// Like modeEnum, this tint is equal to gray at 0. The same rules apply: equality
            /// checks match both, and a switch can hold only one case for 0.
            /// </summary>
            [Description("The tint value")]
            tint = 0,

            /// <summary>
            /// color is 1, matching the "m" definition entry.
            /// </summary>
            [Description("The color value")]
            color = 1,

            /// <summary>
            /// color2 is 2.
            /// </summary>
            [Description("The color2 value")]
            color2 = 2,

            /// <summary>
            /// color3 is 3.
            /// </summary>
            [Description("The color3 value")]
            color3 = 3,

            /// <summary>
            /// color4 is 4.
            /// </summary>
            [Description("The color4 value")]
            color4 = 4,

            /// <summary>
            /// color5 is 5, the upper bound of the "m" definition, which declares the same 0..5
            /// range as "mode".
            /// </summary>
            [Description("The color5 value")]
            color5 = 5
        }

        ///<inheritdoc/>
        public enum envelopeEnum
        {
            /// <summary>
            /// none is 0, the default declared for "envelope". These are the integers kept under
            /// that key and cast by the envelope property.
            /// </summary>
            [Description("The none value")]
            none = 0,

            /// <summary>
            /// instant is 1.
            /// </summary>
            [Description("The instant value")]
            instant = 1,

            /// <summary>
            /// peak is 2.
            /// </summary>
            [Description("The peak value")]
            peak = 2,

            /// <summary>
            /// peak_instant stands for the name "peak+instant" in the definition, because "+"
            /// cannot appear in a C# identifier. Its value 3 is the upper bound of the 0..3 range.
            /// </summary>
            [Description("The peak+instant value")]
            peak_instant = 3
        }

        ///<inheritdoc/>
        public enum eEnum
        {
            /// <summary>
            /// Same four values as envelopeEnum, typed for the "e" alias. none is 0, the default of
            /// "e".
            /// </summary>
            [Description("The none value")]
            none = 0,

            /// <summary>
            /// instant is 1.
            /// </summary>
            [Description("The instant value")]
            instant = 1,

            /// <summary>
            /// peak is 2.
            /// </summary>
            [Description("The peak value")]
            peak = 2,

            /// <summary>
            /// peak_instant is 3 and stands for "peak+instant", as in envelopeEnum.
            /// </summary>
            [Description("The peak+instant value")]
            peak_instant = 3
        }

        ///<inheritdoc/>
        public enum graticuleEnum
        {
            /// <summary>
            /// none is 0, the default declared for "graticule". The graticule property casts the
            /// stored integer straight to this enum.
            /// </summary>
            [Description("The none value")]
            none = 0,

            /// <summary>
            /// green is 1.
            /// </summary>
            [Description("The green value")]
            green = 1,

            /// <summary>
            /// color is 2. Note that modeEnum also has a member named color, but with value 1.
            /// </summary>
            [Description("The color value")]
            color = 2,

            /// <summary>
            /// invert is 3, the top of the 0..3 range for "graticule".
            /// </summary>
            [Description("The invert value")]
            invert = 3
        }

        ///<inheritdoc/>
        public enum gEnum
        {
            /// <summary>
            /// gEnum copies graticuleEnum for the "g" alias. none is 0, its default.
            /// </summary>
            [Description("The none value")]
            none = 0,

            /// <summary>
            /// green is 1.
            /// </summary>
            [Description("The green value")]
            green = 1,

            /// <summary>
            /// color is 2.
            /// </summary>
            [Description("The color value")]
            color = 2,

            /// <summary>
            /// invert is 3, the upper bound of "g".
            /// </summary>
            [Description("The invert value")]
            invert = 3
        }

        ///<inheritdoc/>
        [Flags]
        public enum flagsEnum
        {
            /// <summary>
            /// Unlike the choice enums, this one is marked [Flags] and holds powers of two, so
            /// members combine bitwise. For example, white | name gives 5. none at 0 means no bit
            /// is set. The definitions for "flags" declare a null default, and the property returns
            /// whatever FlagsConverter.ParseAsFlags produces from the stored string.
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            /// <summary>
            /// white is 1, the lowest bit, matching the first name in the "flags" value list.
            /// </summary>
            [Description("Draw white point")]
            white = 1,

            /// <summary>
            /// black is 2, the second bit. For example, white | black gives 3.
            /// </summary>
            [Description("Draw black point")]
            black = 2,

            /// <summary>
            /// name is 4, the third bit. All three flags together give 7, which
            /// FlagsConverter.ToFlagsString turns back into a string for the "flags" key.
            /// </summary>
            [Description("Draw point name")]
            name = 4
        }

        ///<inheritdoc/>
        [Flags]
        public enum fEnum
        {
            /// <summary>
            /// The same bit layout as flagsEnum, typed for the "f" alias and read through
            /// PointFlagsShortcut. none at 0 means no bit is set.
            /// </summary>
            [Description("No flag is set")]
            none = 0,

            /// <summary>
            /// white is 1.
            /// </summary>
            [Description("Draw white point")]
            white = 1,

            /// <summary>
            /// black is 2.
            /// </summary>
            [Description("Draw black point")]
            black = 2,

            /// <summary>
            /// name is 4. For example, black | name gives 6.
            /// </summary>
            [Description("Draw point name")]
            name = 4
        }

        ///<inheritdoc/>
        public enum colorspaceEnum
        {
            /// <summary>
            /// auto is 0, the default declared for "colorspace". It is stored as an integer and
            /// cast by the colorspace property.
            /// </summary>
            [Description("The auto value")]
            auto = 0,

            /// <summary>
            /// Bt601 stands for the name "601" in the definition, because a C# identifier cannot
            /// start with a digit. Its value is 1.
            /// </summary>
            [Description("The 601 value")]
            Bt601 = 1,

            /// <summary>
            /// Bt709 stands for "709" and is 2, the upper bound of the 0..2 range.
            /// </summary>
            [Description("The 709 value")]
            Bt709 = 2
        }

        ///<inheritdoc/>
        public enum cEnum
        {
            /// <summary>
            /// Copy of colorspaceEnum for the "c" alias. auto is 0, its default.
            /// </summary>
            [Description("The auto value")]
            auto = 0,

            /// <summary>
            /// Bt601 is 1 and stands for "601".
            /// </summary>
            [Description("The 601 value")]
            Bt601 = 1,

            /// <summary>
            /// Bt709 is 2 and stands for "709", the upper bound of the "c" range.
            /// </summary>
            [Description("The 709 value")]
            Bt709 = 2
        }
    }
}
