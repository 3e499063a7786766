/*
 * Exposes the video filter keyed "waveform" as a typed object with one video input pin, one video
 * output pin and fifteen options, each reachable under a long key and a short key, thirty keys in
 * all. The static constructor builds one OptionDefCollection with a definition for every key. Each
 * instance constructor hands that collection, together with the key, description, pins and three
 * capability booleans, to VideoFilterBase. The typed properties then read and write raw values in
 * the inherited Options store by key, converting between stored integers, floats, booleans or flag
 * strings and the nested enums, whose numbers mirror the value lists in the definitions.
 */
using Emby.Ffmpeg.Common;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Video waveform monitor
    /// </summary>
    [Serializable]
    public sealed class waveform: VideoFilterBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="waveform"/> class.
        /// </summary>
        public waveform()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        // Public properties
        /// <summary>
        /// Gets the definition of options available to this object.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        #region Options
        /// <summary>
        /// Set mode
        /// </summary>
        [Description("Set mode")]
        [DefaultValue(1)]
        public modeEnum? Mode {
            // The nullable cast turns null into null and any other integer into modeEnum without
            // checking that it is a declared member, so a stored 5 comes back as (modeEnum)5
            // rather than failing; the "mode" definition declares only 0 (row) and 1 (column).
            get => (modeEnum?)Options.Int["mode"];
            // Stores the enum's integer under "mode", for example column becomes 1; assigning null
            // passes null to the store for this key. ModeAlias uses the separate key "m".
            set => Options.Int["mode"] = (int?)value;
        }
        /// <summary>
        /// Set mode
        /// </summary>
        [Description("Set mode")]
        [DefaultValue(1)]
        public mEnum? ModeAlias {
            // Same conversion as Mode but under the short key "m" with its own type mEnum; the two
            // enum types share numbers, so converting between them works only through the integer.
            get => (mEnum?)Options.Int["m"];
            set => Options.Int["m"] = (int?)value;
        }
        /// <summary>
        /// Set intensity
        /// </summary>
        [Description("Set intensity")]
        [DefaultValue(0.04)]
        public float? intensity {
            // Float options need no conversion: the nullable float goes straight to and from the
            // Float view of Options. The "intensity" definition declares 0 to 1 with default 0.04,
            // but this property checks nothing, so 2.5 is handed to the store unchanged.
            get => Options.Float["intensity"];
            set => Options.Float["intensity"] = value;
        }
        /// <summary>
        /// Set intensity
        /// </summary>
        [Description("Set intensity")]
        [DefaultValue(0.04)]
        public float? IntensityAlias {
            // Short-key twin of intensity, stored under "i", whose definition has the same range
            // and default.
            get => Options.Float["i"];
            set => Options.Float["i"] = value;
        }
        /// <summary>
        /// Set mirroring
        /// </summary>
        [Description("Set mirroring")]
        [DefaultValue(true)]
        public bool? mirror {
            // Reads and writes through the Bool view of Options; the "mirror" definition gives
            // default true, with default text "True".
            get => Options.Bool["mirror"];
            set => Options.Bool["mirror"] = value;
        }
        /// <summary>
        /// Set mirroring
        /// </summary>
        [Description("Set mirroring")]
        [DefaultValue(true)]
        public bool? MirrorAlias {
            // "r" is the short key for mirroring and is a different key in the store from
            // "mirror".
            get => Options.Bool["r"];
            set => Options.Bool["r"] = value;
        }
        /// <summary>
        /// Set display mode
        /// </summary>
        [Description("Set display mode")]
        [DefaultValue(1)]
        public displayEnum? display {
            // The "display" definition declares 0 to 2 (overlay, stack, parade) with default 1,
            // stack; the plain integer cast is correct only while displayEnum keeps exactly these
            // numbers.
            get => (displayEnum?)Options.Int["display"];
            set => Options.Int["display"] = (int?)value;
        }
        /// <summary>
        /// Set display mode
        /// </summary>
        [Description("Set display mode")]
        [DefaultValue(1)]
        public dEnum? DisplayAlias {
            // dEnum repeats displayEnum's numbers for the short key "d", so stack is 1 under
            // either key.
            get => (dEnum?)Options.Int["d"];
            set => Options.Int["d"] = (int?)value;
        }
        /// <summary>
        /// Set components to display
        /// </summary>
        [Description("Set components to display")]
        [DefaultValue(1)]
        public int? components {
            // A plain integer with no enum, so any int is passed through, including 0 or 16,
            // although the "components" definition declares 1 to 15 with default 1.
            get => Options.Int["components"];
            set => Options.Int["components"] = value;
        }
        /// <summary>
        /// Set components to display
        /// </summary>
        [Description("Set components to display")]
        [DefaultValue(1)]
        public int? ComponentsAlias {
            // Short key "c"; its definition repeats the 1 to 15 range and default 1.
            get => Options.Int["c"];
            set => Options.Int["c"] = value;
        }
        /// <summary>
        /// Set envelope to display
        /// </summary>
        [Description("Set envelope to display")]
        [DefaultValue(0)]
        public envelopeEnum? envelope {
            // envelopeEnum.peak_instant is 3, which the definition's value list names
            // "peak+instant"; since this property moves only the integer, the differing spelling
            // has no effect here.
            get => (envelopeEnum?)Options.Int["envelope"];
            set => Options.Int["envelope"] = (int?)value;
        }
        /// <summary>
        /// Set envelope to display
        /// </summary>
        [Description("Set envelope to display")]
        [DefaultValue(0)]
        public eEnum? EnvelopeAlias {
            // eEnum mirrors envelopeEnum for the short key "e", default 0 (none).
            get => (eEnum?)Options.Int["e"];
            set => Options.Int["e"] = (int?)value;
        }
        /// <summary>
        /// Set filter
        /// </summary>
        [Description("Set filter")]
        [DefaultValue(0)]
        public filterEnum? filter {
            // filterEnum's eight members, lowpass 0 through yflat 7, carry the same numbers as the
            // eight entries of the "filter" definition, whose range is 0 to 7.
            get => (filterEnum?)Options.Int["filter"];
            set => Options.Int["filter"] = (int?)value;
        }
        /// <summary>
        /// Set filter
        /// </summary>
        [Description("Set filter")]
        [DefaultValue(0)]
        public fEnum? FilterAlias {
            // Short key "f" with fEnum, numbered the same as filterEnum.
            get => (fEnum?)Options.Int["f"];
            set => Options.Int["f"] = (int?)value;
        }
        /// <summary>
        /// Set graticule
        /// </summary>
        [Description("Set graticule")]
        [DefaultValue(0)]
        public graticuleEnum? graticule {
            // The "graticule" definition declares 0 to 3 (none, green, orange, invert) with
            // default 0, matching graticuleEnum.
            get => (graticuleEnum?)Options.Int["graticule"];
            set => Options.Int["graticule"] = (int?)value;
        }
        /// <summary>
        /// Set graticule
        /// </summary>
        [Description("Set graticule")]
        [DefaultValue(0)]
        public gEnum? GraticuleAlias {
            // Short key "g" with gEnum, numbered the same as graticuleEnum.
            get => (gEnum?)Options.Int["g"];
            set => Options.Int["g"] = (int?)value;
        }
        /// <summary>
        /// Set graticule opacity
        /// </summary>
        [Description("Set graticule opacity")]
        [DefaultValue(0.75)]
        public float? opacity {
            // Graticule opacity, declared 0 to 1 with default 0.75 in its definition; no range
            // check happens in the setter.
            get => Options.Float["opacity"];
            set => Options.Float["opacity"] = value;
        }
        /// <summary>
        /// Set graticule opacity
        /// </summary>
        [Description("Set graticule opacity")]
        [DefaultValue(0.75)]
        public float? OpacityAlias {
            // Short key "o" for the same graticule opacity.
            get => Options.Float["o"];
            set => Options.Float["o"] = value;
        }
        /// <summary>
        /// Set graticule flags
        /// </summary>
        [Description("Set graticule flags")]
        [DefaultValue((string)null)]
        public flagsEnum? flags {
            // Unlike the other options, flags are held as text in the Flags view: FlagsConverter
            // parses the stored text into flagsEnum on read and formats the enum back into text on
            // write. Because flagsEnum is marked [Flags], numbers (1) and dots (2) combine to 3.
            // The definition's default is null.
            get => FlagsConverter.ParseAsFlags<flagsEnum>(Options.Flags["flags"]);
            set => Options.Flags["flags"] = FlagsConverter.ToFlagsString<flagsEnum>(value);
        }
        /// <summary>
        /// Set graticule flags
        /// </summary>
        [Description("Set graticule flags")]
        [DefaultValue((string)null)]
        public flEnum? FlagsAlias {
            // Same text-to-flags conversion for the short key "fl", using flEnum, whose members
            // carry the same names and bits as flagsEnum.
            get => FlagsConverter.ParseAsFlags<flEnum>(Options.Flags["fl"]);
            set => Options.Flags["fl"] = FlagsConverter.ToFlagsString<flEnum>(value);
        }
        /// <summary>
        /// Set scale
        /// </summary>
        [Description("Set scale")]
        [DefaultValue(0)]
        public scaleEnum? scale {
            // The "scale" definition declares 0 to 2 (digital, millivolts, ire) with default 0,
            // digital.
            get => (scaleEnum?)Options.Int["scale"];
            set => Options.Int["scale"] = (int?)value;
        }
        /// <summary>
        /// Set scale
        /// </summary>
        [Description("Set scale")]
        [DefaultValue(0)]
        public sEnum? ScaleAlias {
            // Short key "s" with sEnum, numbered the same as scaleEnum.
            get => (sEnum?)Options.Int["s"];
            set => Options.Int["s"] = (int?)value;
        }
        /// <summary>
        /// Set background opacity
        /// </summary>
        [Description("Set background opacity")]
        [DefaultValue(0.75)]
        public float? bgopacity {
            // Background opacity, declared 0 to 1 with default 0.75, set through the Float view
            // like the other float options.
            get => Options.Float["bgopacity"];
            set => Options.Float["bgopacity"] = value;
        }
        /// <summary>
        /// Set background opacity
        /// </summary>
        [Description("Set background opacity")]
        [DefaultValue(0.75)]
        public float? BackgroundOpacityAlias {
            // Short key "b" for the same background opacity.
            get => Options.Float["b"];
            set => Options.Float["b"] = value;
        }
        /// <summary>
        /// Set 1st tint
        /// </summary>
        [Description("Set 1st tint")]
        [DefaultValue(0)]
        public float? tint0 {
            // Unlike the other float options, whose ranges start at 0, the tint definitions
            // declare -1 to 1, default 0.
            get => Options.Float["tint0"];
            set => Options.Float["tint0"] = value;
        }
        /// <summary>
        /// Set 1st tint
        /// </summary>
        [Description("Set 1st tint")]
        [DefaultValue(0)]
        public float? FirstTintAlias {
            // Short key "t0" for the first tint, same -1 to 1 range.
            get => Options.Float["t0"];
            set => Options.Float["t0"] = value;
        }
        /// <summary>
        /// Set 2nd tint
        /// </summary>
        [Description("Set 2nd tint")]
        [DefaultValue(0)]
        public float? tint1 {
            // Second tint, also declared -1 to 1 with default 0.
            get => Options.Float["tint1"];
            set => Options.Float["tint1"] = value;
        }
        /// <summary>
        /// Set 2nd tint
        /// </summary>
        [Description("Set 2nd tint")]
        [DefaultValue(0)]
        public float? SecondTintAlias {
            // Short key "t1" for the second tint.
            get => Options.Float["t1"];
            set => Options.Float["t1"] = value;
        }
        /// <summary>
        /// Set fit mode
        /// </summary>
        [Description("Set fit mode")]
        [DefaultValue(0)]
        public fitmodeEnum? fitmode {
            // The "fitmode" definition declares 0 (none) and 1 (size), default 0.
            get => (fitmodeEnum?)Options.Int["fitmode"];
            set => Options.Int["fitmode"] = (int?)value;
        }
        /// <summary>
        /// Set fit mode
        /// </summary>
        [Description("Set fit mode")]
        [DefaultValue(0)]
        public fmEnum? FitModeAlias {
            // Short key "fm" with fmEnum, numbered the same as fitmodeEnum.
            get => (fmEnum?)Options.Int["fm"];
            set => Options.Int["fm"] = (int?)value;
        }
        /// <summary>
        /// mode
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// Member numbers, not these Description texts, must agree with the definition's value
            /// list, because the properties convert by integer cast.
            /// </summary>
            [Description("The row value")]
            row = 0,
            [Description("The column value")]
            column = 1,
        }
        /// <summary>
        /// m
        /// </summary>
        public enum mEnum
        {
            [Description("The row value")]
            row = 0,
            [Description("The column value")]
            column = 1,
        }
        /// <summary>
        /// display
        /// </summary>
        public enum displayEnum
        {
            [Description("The overlay value")]
            overlay = 0,
            [Description("The stack value")]
            stack = 1,
            [Description("The parade value")]
            parade = 2,
        }
        /// <summary>
        /// d
        /// </summary>
        public enum dEnum
        {
            [Description("The overlay value")]
            overlay = 0,
            [Description("The stack value")]
            stack = 1,
            [Description("The parade value")]
            parade = 2,
        }
        /// <summary>
        /// envelope
        /// </summary>
        public enum envelopeEnum
        {
            /// <summary>
            /// none is 0, which is also the envelope definitions' default.
            /// </summary>
            [Description("The none value")]
            none = 0,
            [Description("The instant value")]
            instant = 1,
            [Description("The peak value")]
            peak = 2,
            /// <summary>
            /// The member name uses an underscore where the definition's value name is
            /// "peak+instant", because C# identifiers cannot contain a plus sign; both stand for 3.
            /// </summary>
            [Description("The peak+instant value")]
            peak_instant = 3,
        }
        /// <summary>
        /// e
        /// </summary>
        public enum eEnum
        {
            [Description("The none value")]
            none = 0,
            [Description("The instant value")]
            instant = 1,
            [Description("The peak value")]
            peak = 2,
            [Description("The peak+instant value")]
            peak_instant = 3,
        }
        /// <summary>
        /// filter
        /// </summary>
        public enum filterEnum
        {
            /// <summary>
            /// Order and numbers here follow the "filter" definition entry for entry; inserting a
            /// member in the middle would shift every later number and break the cast.
            /// </summary>
            [Description("The lowpass value")]
            lowpass = 0,
            [Description("The flat value")]
            flat = 1,
            [Description("The aflat value")]
            aflat = 2,
            [Description("The chroma value")]
            chroma = 3,
            [Description("The color value")]
            color = 4,
            [Description("The acolor value")]
            acolor = 5,
            [Description("The xflat value")]
            xflat = 6,
            [Description("The yflat value")]
            yflat = 7,
        }
        /// <summary>
        /// f
        /// </summary>
        public enum fEnum
        {
            [Description("The lowpass value")]
            lowpass = 0,
            [Description("The flat value")]
            flat = 1,
            [Description("The aflat value")]
            aflat = 2,
            [Description("The chroma value")]
            chroma = 3,
            [Description("The color value")]
            color = 4,
            [Description("The acolor value")]
            acolor = 5,
            [Description("The xflat value")]
            xflat = 6,
            [Description("The yflat value")]
            yflat = 7,
        }
        /// <summary>
        /// graticule
        /// </summary>
        public enum graticuleEnum
        {
            [Description("The none value")]
            none = 0,
            [Description("The green value")]
            green = 1,
            [Description("The orange value")]
            orange = 2,
            [Description("The invert value")]
            invert = 3,
        }
        /// <summary>
        /// g
        /// </summary>
        public enum gEnum
        {
            [Description("The none value")]
            none = 0,
            [Description("The green value")]
            green = 1,
            [Description("The orange value")]
            orange = 2,
            [Description("The invert value")]
            invert = 3,
        }
        /// <summary>
        /// flags
        /// </summary>
        [Flags]
        public enum flagsEnum
        {
            /// <summary>
            /// none = 0 is the empty combination of these [Flags] bits; the definition's flag list
            /// names only numbers and dots.
            /// </summary>
            [Description("No flag is set")]
            none = 0,
            [Description("Draw numbers")]
            numbers = 1,
            /// <summary>
            /// dots is 2, a separate bit from numbers (1), so both can be set together.
            /// </summary>
            [Description("Draw dots instead of lines")]
            dots = 2,
        }
        /// <summary>
        /// fl
        /// </summary>
        [Flags]
        public enum flEnum
        {
            [Description("No flag is set")]
            none = 0,
            [Description("Draw numbers")]
            numbers = 1,
            [Description("Draw dots instead of lines")]
            dots = 2,
        }
        /// <summary>
        /// scale
        /// </summary>
        public enum scaleEnum
        {
            /// <summary>
            /// digital is 0, the scale default; millivolts is 1 and ire is 2.
            /// </summary>
            [Description("The digital value")]
            digital = 0,
            [Description("The millivolts value")]
            millivolts = 1,
            [Description("The ire value")]
            ire = 2,
        }
        /// <summary>
        /// s
        /// </summary>
        public enum sEnum
        {
            [Description("The digital value")]
            digital = 0,
            [Description("The millivolts value")]
            millivolts = 1,
            [Description("The ire value")]
            ire = 2,
        }
        /// <summary>
        /// fitmode
        /// </summary>
        public enum fitmodeEnum
        {
            /// <summary>
            /// fitmode has only two values, none (0, the default) and size (1).
            /// </summary>
            [Description("The none value")]
            none = 0,
            [Description("The size value")]
            size = 1,
        }
        /// <summary>
        /// fm
        /// </summary>
        public enum fmEnum
        {
            [Description("The none value")]
            none = 0,
            [Description("The size value")]
            size = 1,
        }
        #endregion
        // Internal and private defines
        #region Defines
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        /// <summary>
        /// Filter name passed first to the base constructor; it is also the key used for this
        /// filter.
        /// </summary>
        private const string ConstKey = "waveform";
        /// <summary>
        /// Description text passed second to the base constructor.
        /// </summary>
        private const string ConstDescription = "Video waveform monitor";
        /// <summary>
        /// Created once for the type when static fields are initialized, before the static
        /// constructor body runs; the one input pin is named "default" at index 0 with an empty
        /// ColorFormats array.
        /// </summary>
        private static readonly InputPin[] ConstInputs = {
            new VideoInputPin("default", 0, Array.Empty<ColorFormats>())
        };
        /// <summary>
        /// The one output pin mirrors the input pin: "default", index 0, empty ColorFormats array.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = {
            new VideoOutputPin("default", 0, Array.Empty<ColorFormats>())
        };
        /// <summary>
        /// These three booleans go to the base constructor by position in the order slice
        /// threading, timeline, commands; because all three are bool, reordering those arguments
        /// would still compile and silently swap their meanings.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so
        /// OptionDefinitions is set before an instance constructor passes it to the base; a
        /// get-only auto-property can be assigned only here.
        /// </summary>
        static waveform()
        {
            // Building into a local and assigning it at the very end means OptionDefinitions is
            // set only to the fully populated collection.
            var definitions = new OptionDefCollection();
            // Every option gets two definitions, long key first and short key second, with
            // identical description, default, flags, range and value list; editing one of a pair
            // without the other makes the two spellings disagree. For enum definitions min and max
            // equal the lowest and highest listed value, here 0 and 1.
            definitions.Add(new OptionDefEnum(
                key: "mode",
                description: "set mode",
                defaultValue: 1,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 1,
                unit: null,
                values: new EnumValueCollection()
                {
                        
                    { 0 , "row", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 1 , "column", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering}
                }
            ));
            // Short-key copy of "mode" under "m", with the same two values and default 1.
            definitions.Add(new OptionDefEnum(
                key: "m",
                description: "set mode",
                defaultValue: 1,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 1,
                unit: null,
                values: new EnumValueCollection()
                {
                        
                    { 0 , "row", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 1 , "column", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering}
                }
            ));
            // Float definitions carry only default and range, with no value list; intensity is
            // declared 0 to 1 with default 0.04.
            definitions.Add(new OptionDefFloat(
                key: "intensity",
                description: "set intensity",
                defaultValue: 0.04,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 1
            ));
            definitions.Add(new OptionDefFloat(
                key: "i",
                description: "set intensity",
                defaultValue: 0.04,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 1
            ));
            // Bool definitions give the default both as a value, true, and as the text "True".
            definitions.Add(new OptionDefBool(
                key: "mirror",
                description: "set mirroring",
                defaultValue: true,
                defaultValueText: "True",
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering
            ));
            definitions.Add(new OptionDefBool(
                key: "r",
                description: "set mirroring",
                defaultValue: true,
                defaultValueText: "True",
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering
            ));
            // Three values, so max is 2; the default 1 selects stack.
            definitions.Add(new OptionDefEnum(
                key: "display",
                description: "set display mode",
                defaultValue: 1,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 2,
                unit: null,
                values: new EnumValueCollection()
                {
                        
                    { 0 , "overlay", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 1 , "stack", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 2 , "parade", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering}
                }
            ));
            definitions.Add(new OptionDefEnum(
                key: "d",
                description: "set display mode",
                defaultValue: 1,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 2,
                unit: null,
                values: new EnumValueCollection()
                {
                        
                    { 0 , "overlay", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 1 , "stack", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 2 , "parade", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering}
                }
            ));
            // Integer definition with min 1, so 0 lies outside the declared range even though the
            // matching property accepts it.
            definitions.Add(new OptionDefInt(
                key: "components",
                description: "set components to display",
                defaultValue: 1,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 1,
                max: 15
            ));
            definitions.Add(new OptionDefInt(
                key: "c",
                description: "set components to display",
                defaultValue: 1,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 1,
                max: 15
            ));
            // Four values 0 to 3; the last is named "peak+instant", matching
            // envelopeEnum.peak_instant by number.
            definitions.Add(new OptionDefEnum(
                key: "envelope",
                description: "set envelope to display",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 3,
                unit: null,
                values: new EnumValueCollection()
                {
                        
                    { 0 , "none", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 1 , "instant", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 2 , "peak", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 3 , "peak+instant", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering}
                }
            ));
            definitions.Add(new OptionDefEnum(
                key: "e",
                description: "set envelope to display",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 3,
                unit: null,
                values: new EnumValueCollection()
                {
                        
                    { 0 , "none", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 1 , "instant", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 2 , "peak", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 3 , "peak+instant", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering}
                }
            ));
            // Eight values, so max is 7; default 0 is lowpass.
            definitions.Add(new OptionDefEnum(
                key: "filter",
                description: "set filter",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 7,
                unit: null,
                values: new EnumValueCollection()
                {
                        
                    { 0 , "lowpass", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 1 , "flat", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 2 , "aflat", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 3 , "chroma", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 4 , "color", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 5 , "acolor", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 6 , "xflat", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 7 , "yflat", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering}
                }
            ));
            definitions.Add(new OptionDefEnum(
                key: "f",
                description: "set filter",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 7,
                unit: null,
                values: new EnumValueCollection()
                {
                        
                    { 0 , "lowpass", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 1 , "flat", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 2 , "aflat", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 3 , "chroma", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 4 , "color", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 5 , "acolor", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 6 , "xflat", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 7 , "yflat", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering}
                }
            ));
            // Four graticule values 0 to 3 with default 0, none.
            definitions.Add(new OptionDefEnum(
                key: "graticule",
                description: "set graticule",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 3,
                unit: null,
                values: new EnumValueCollection()
                {
                        
                    { 0 , "none", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 1 , "green", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 2 , "orange", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 3 , "invert", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering}
                }
            ));
            definitions.Add(new OptionDefEnum(
                key: "g",
                description: "set graticule",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 3,
                unit: null,
                values: new EnumValueCollection()
                {
                        
                    { 0 , "none", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 1 , "green", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 2 , "orange", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 3 , "invert", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering}
                }
            ));
            // Graticule opacity declared 0 to 1, default 0.75.
            definitions.Add(new OptionDefFloat(
                key: "opacity",
                description: "set graticule opacity",
                defaultValue: 0.75,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 1
            ));
            definitions.Add(new OptionDefFloat(
                key: "o",
                description: "set graticule opacity",
                defaultValue: 0.75,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 1
            ));
            // Flags definitions have no min or max, and each FlagValueCollection entry holds a
            // name, a description and option flags but no number; the bit values 1 and 2 come from
            // flagsEnum and flEnum. The default is null.
            definitions.Add(new OptionDefFlags(
                key: "flags",
                description: "set graticule flags",
                defaultValue: null,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                values: new FlagValueCollection()
                {
                        
                    { "numbers", "draw numbers", AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { "dots", "draw dots instead of lines", AvOptionFlags.VideoParam | AvOptionFlags.Filtering}
                }
            ));
            // Short-key copy of "flags" under "fl", listing the same two names.
            definitions.Add(new OptionDefFlags(
                key: "fl",
                description: "set graticule flags",
                defaultValue: null,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                values: new FlagValueCollection()
                {
                        
                    { "numbers", "draw numbers", AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { "dots", "draw dots instead of lines", AvOptionFlags.VideoParam | AvOptionFlags.Filtering}
                }
            ));
            // Three scale values 0 to 2 with default 0, digital.
            definitions.Add(new OptionDefEnum(
                key: "scale",
                description: "set scale",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 2,
                unit: null,
                values: new EnumValueCollection()
                {
                        
                    { 0 , "digital", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 1 , "millivolts", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 2 , "ire", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering}
                }
            ));
            definitions.Add(new OptionDefEnum(
                key: "s",
                description: "set scale",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 2,
                unit: null,
                values: new EnumValueCollection()
                {
                        
                    { 0 , "digital", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 1 , "millivolts", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 2 , "ire", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering}
                }
            ));
            // Background opacity declared 0 to 1 with default 0.75, the same range and default as
            // graticule opacity.
            definitions.Add(new OptionDefFloat(
                key: "bgopacity",
                description: "set background opacity",
                defaultValue: 0.75,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 1
            ));
            definitions.Add(new OptionDefFloat(
                key: "b",
                description: "set background opacity",
                defaultValue: 0.75,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 1
            ));
            // Tints are declared -1 to 1, the only float options here with a negative minimum;
            // default 0.
            definitions.Add(new OptionDefFloat(
                key: "tint0",
                description: "set 1st tint",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: -1,
                max: 1
            ));
            definitions.Add(new OptionDefFloat(
                key: "t0",
                description: "set 1st tint",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: -1,
                max: 1
            ));
            // The second tint repeats the first tint's range and default.
            definitions.Add(new OptionDefFloat(
                key: "tint1",
                description: "set 2nd tint",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: -1,
                max: 1
            ));
            definitions.Add(new OptionDefFloat(
                key: "t1",
                description: "set 2nd tint",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: -1,
                max: 1
            ));
            // Fit mode declares two values, 0 and 1, with default 0 (none).
            definitions.Add(new OptionDefEnum(
                key: "fitmode",
                description: "set fit mode",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 1,
                unit: null,
                values: new EnumValueCollection()
                {
                        
                    { 0 , "none", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 1 , "size", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering}
                }
            ));
            // Final definition, the short key "fm"; with it the collection holds thirty
            // definitions.
            definitions.Add(new OptionDefEnum(
                key: "fm",
                description: "set fit mode",
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering,
                min: 0,
                max: 1,
                unit: null,
                values: new EnumValueCollection()
                {
                        
                    { 0 , "none", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering},
                    { 1 , "size", null , AvOptionFlags.VideoParam | AvOptionFlags.Filtering}
                }
            ));
            // The only assignment of OptionDefinitions, made after all thirty definitions are
            // added.
            OptionDefinitions = definitions;
        }
        #endregion
    }
}
