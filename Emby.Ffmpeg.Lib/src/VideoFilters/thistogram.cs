namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Wraps the FFmpeg "thistogram" filter: one default video input and one default video output.
    /// Most options have both a long name and a short name, and each name is stored under its own
    /// key.
    /// </summary>
    [Serializable]
    public sealed class thistogram : VideoFilterBase
    {
        #region Constants
        // ReSharper disable InconsistentNaming
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        /// <summary>
        /// This key is passed to the base constructor together with the option table below. The
        /// string keys used by the properties must match the names in that table.
        /// </summary>
        private const string ConstKey = "thistogram";
        private const string ConstDescription = "Compute and draw a temporal histogram";
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, new ColorFormats[] { }) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, new ColorFormats[] { }) };
        /// <summary>
        /// Slice threading, timeline and runtime commands are all turned off, the same as for
        /// telecine.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        // ReSharper restore InconsistentNaming
        #endregion

        public thistogram() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// The long and short names come in pairs: width/w, display_mode/d, levels_mode/m,
        /// components/c, bgopacity/b, envelope/e and ecolor/ec. Each pair has the same default and
        /// range, but setting one name leaves the other unset. Only slide has no short name.
        /// Ranges: width 0..8192 (default 0), display_mode 0..2 (default 2, stack), levels_mode
        /// 0..1 (default 0, linear), components 1..15 (default 7), bgopacity 0..1 (default 0.9),
        /// slide 0..4 (default 1, replace).
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
            {
#pragma warning disable 618
                new OptionDefInt("width", "set width", 0, ConstFlags1, 0, 8192),
                new OptionDefInt("w", "set width", 0, ConstFlags1, 0, 8192),
                new OptionDefEnum("display_mode", "set display mode", 2, ConstFlags1, 0, 2, null, new EnumValueCollection{
                    { 0, "overlay", null, ConstFlags1 }, { 1, "parade", null, ConstFlags1 }, { 2, "stack", null, ConstFlags1 }
                }),
                new OptionDefEnum("d", "set display mode", 2, ConstFlags1, 0, 2, null, new EnumValueCollection{
                    { 0, "overlay", null, ConstFlags1 }, { 1, "parade", null, ConstFlags1 }, { 2, "stack", null, ConstFlags1 }
                }),
                new OptionDefEnum("levels_mode", "set levels mode", 0, ConstFlags1, 0, 1, null, new EnumValueCollection{
                    { 0, "linear", null, ConstFlags1 }, { 1, "logarithmic", null, ConstFlags1 }
                }),
                new OptionDefEnum("m", "set levels mode", 0, ConstFlags1, 0, 1, null, new EnumValueCollection{
                    { 0, "linear", null, ConstFlags1 }, { 1, "logarithmic", null, ConstFlags1 }
                }),
                new OptionDefInt("components", "set color components to display", 7, ConstFlags1, 1, 15),
                new OptionDefInt("c", "set color components to display", 7, ConstFlags1, 1, 15),
                new OptionDefFloat("bgopacity", "set background opacity", 0.9, ConstFlags1, 0, 1),
                new OptionDefFloat("b", "set background opacity", 0.9, ConstFlags1, 0, 1),
                new OptionDefBool("envelope", "display envelope", false, @"False", ConstFlags1),
                new OptionDefBool("e", "display envelope", false, @"False", ConstFlags1),
                new OptionDefColor("ecolor", "set envelope color", null, ConstFlags1),
                new OptionDefColor("ec", "set envelope color", null, ConstFlags1),
                new OptionDefEnum("slide", "set slide mode", 1, ConstFlags1, 0, 4, null, new EnumValueCollection{
                    { 0, "frame", "draw new frames", ConstFlags1 }, { 1, "replace", "replace old columns with new", ConstFlags1 }, { 2, "scroll", "scroll from right to left", ConstFlags1 }, { 3, "rscroll", "scroll from left to right", ConstFlags1 }, { 4, "picture", "display graph in single frame", ConstFlags1 }
                }),
#pragma warning restore 618
            };

        // ReSharper disable InconsistentNaming
        // ReSharper disable UnusedMember.Global
        #region Properties

        /// <summary>
        /// Set width
        /// </summary>
        ///<remarks>
        ///Default value: 0
        ///</remarks>
        [Description("Set width")]
        [DefaultValue(0)]
        public int? width
        {
            // Writes only the "width" key. A value set through ShortWidth is not visible here.
            get => this.Options.Int["width"];
            set => this.Options.Int["width"] = value;
        }

        /// <summary>
        /// Set width
        /// </summary>
        ///<remarks>
        ///Default value: 0
        ///</remarks>
        [Description("Set width")]
        [DefaultValue(0)]
        public int? ShortWidth
        {
            // Maps to the short key "w". It is kept apart from width, so the two can hold
            // different values at once.
            get => this.Options.Int["w"];
            set => this.Options.Int["w"] = value;
        }

        /// <summary>
        /// Set display mode
        /// </summary>
        ///<remarks>
        ///Default value: 2
        ///</remarks>
        [Description("Set display mode")]
        [DefaultValue(2)]
        public display_modeEnum? display_mode
        {
            // Casts the stored int to the enum without checking it. A null stored value reads back
            // as null, meaning unset.
            get => (display_modeEnum?)this.Options.Int["display_mode"];
            set => this.Options.Int["display_mode"] = (int?)value;
        }

        /// <summary>
        /// Set display mode
        /// </summary>
        ///<remarks>
        ///Default value: 2
        ///</remarks>
        [Description("Set display mode")]
        [DefaultValue(2)]
        public dEnum? DisplayModeAlias
        {
            // dEnum repeats the values of display_modeEnum but is a separate type. Moving a value
            // between the two properties needs a cast through int, for example
            // (dEnum)(int)display_modeEnum.parade.
            get => (dEnum?)this.Options.Int["d"];
            set => this.Options.Int["d"] = (int?)value;
        }

        /// <summary>
        /// Set levels mode
        /// </summary>
        ///<remarks>
        ///Default value: 0
        ///</remarks>
        [Description("Set levels mode")]
        [DefaultValue(0)]
        public levels_modeEnum? levels_mode
        {
            // A null stored value reads back as null. In the option table, 0 is linear and 1 is
            // logarithmic.
            get => (levels_modeEnum?)this.Options.Int["levels_mode"];
            set => this.Options.Int["levels_mode"] = (int?)value;
        }

        /// <summary>
        /// Set levels mode
        /// </summary>
        ///<remarks>
        ///Default value: 0
        ///</remarks>
        [Description("Set levels mode")]
        [DefaultValue(0)]
        public mEnum? LevelsModeAlias
        {
            // mEnum is a separate type with the same values as levels_modeEnum. Convert through
            // int when copying a value from levels_mode.
            get => (mEnum?)this.Options.Int["m"];
            set => this.Options.Int["m"] = (int?)value;
        }

        /// <summary>
        /// Set color components to display
        /// </summary>
        ///<remarks>
        ///Default value: 7
        ///</remarks>
        [Description("Set color components to display")]
        [DefaultValue(7)]
        public int? components
        {
            // The option table allows 1..15, so 0 is outside the declared range. 15 is the largest
            // value that fits in four bits, and the default 7 is 0b0111.
            get => this.Options.Int["components"];
            set => this.Options.Int["components"] = value;
        }

        /// <summary>
        /// Set color components to display
        /// </summary>
        ///<remarks>
        ///Default value: 7
        ///</remarks>
        [Description("Set color components to display")]
        [DefaultValue(7)]
        public int? ComponentsAlias
        {
            // Writes only the "c" key. It has the same range and default as components.
            get => this.Options.Int["c"];
            set => this.Options.Int["c"] = value;
        }

        /// <summary>
        /// Set background opacity
        /// </summary>
        ///<remarks>
        ///Default value: 0.9
        ///</remarks>
        [Description("Set background opacity")]
        [DefaultValue(0.9)]
        public float? bgopacity
        {
            // The default 0.9 cannot be held exactly in a float. Compare read-back values with a
            // tolerance, not with ==.
            get => this.Options.Float["bgopacity"];
            set => this.Options.Float["bgopacity"] = value;
        }

        /// <summary>
        /// Set background opacity
        /// </summary>
        ///<remarks>
        ///Default value: 0.9
        ///</remarks>
        [Description("Set background opacity")]
        [DefaultValue(0.9)]
        public float? OpacityAlias
        {
            // Writes only the "b" key. The declared range is 0..1.
            get => this.Options.Float["b"];
            set => this.Options.Float["b"] = value;
        }

        /// <summary>
        /// Display envelope
        /// </summary>
        ///<remarks>
        ///Default value: False
        ///</remarks>
        [Description("Display envelope")]
        [DefaultValue(false)]
        public bool? envelope
        {
            // A nullable bool, where null means the option is unset and false is the declared
            // default.
            get => this.Options.Bool["envelope"];
            set => this.Options.Bool["envelope"] = value;
        }

        /// <summary>
        /// Display envelope
        /// </summary>
        ///<remarks>
        ///Default value: False
        ///</remarks>
        [Description("Display envelope")]
        [DefaultValue(false)]
        public bool? EnvelopeAlias
        {
            // Writes only the "e" key, kept apart from envelope.
            get => this.Options.Bool["e"];
            set => this.Options.Bool["e"] = value;
        }

        /// <summary>
        /// Set envelope color
        /// </summary>
        ///<remarks>
        ///Default value: null
        ///</remarks>
        [Description("Set envelope color")]
        [DefaultValue(null)]
        public string ecolor
        {
            // The colour is held as a string in the Color store. Its default is null, so no colour
            // is sent until one is set.
            get => this.Options.Color["ecolor"];
            set => this.Options.Color["ecolor"] = value;
        }

        /// <summary>
        /// Set envelope color
        /// </summary>
        ///<remarks>
        ///Default value: null
        ///</remarks>
        [Description("Set envelope color")]
        [DefaultValue(null)]
        public string EnvelopeColorAlias
        {
            // Writes only the "ec" key, kept apart from ecolor.
            get => this.Options.Color["ec"];
            set => this.Options.Color["ec"] = value;
        }

        /// <summary>
        /// Set slide mode
        /// </summary>
        ///<remarks>
        ///Default value: 1
        ///</remarks>
        [Description("Set slide mode")]
        [DefaultValue(1)]
        public slideEnum? slide
        {
            // Has no short name. The values run 0..4 and match slideEnum exactly, with frame = 0
            // and picture = 4.
            get => (slideEnum?)this.Options.Int["slide"];
            set => this.Options.Int["slide"] = (int?)value;
        }

        #endregion

        /// <summary>
        /// The display_mode value of the thistogram filter.
        /// </summary>
        public enum display_modeEnum
        {
            /// <summary>
            /// The overlay value
            /// </summary>
            [Description("The overlay value")]
            overlay = 0,

            /// <summary>
            /// The parade value
            /// </summary>            
            [Description("The parade value")]
            parade = 1,

            /// <summary>
            /// The stack value
            /// </summary>            
            [Description("The stack value")]
            stack = 2
        }

        /// <summary>
        /// The d value of the thistogram filter.
        /// </summary>
        public enum dEnum
        {
            /// <summary>
            /// The overlay value
            /// </summary>
            [Description("The overlay value")]
            overlay = 0,

            /// <summary>
            /// The parade value
            /// </summary>            
            [Description("The parade value")]
            parade = 1,

            /// <summary>
            /// The stack value
            /// </summary>            
            [Description("The stack value")]
            stack = 2
        }

        /// <summary>
        /// The levels_mode value of the thistogram filter.
        /// </summary>
        public enum levels_modeEnum
        {
            /// <summary>
            /// The linear value
            /// </summary>
            [Description("The linear value")]
            linear = 0,

            /// <summary>
            /// The logarithmic value
            /// </summary>            
            [Description("The logarithmic value")]
            logarithmic = 1
        }

        /// <summary>
        /// The m value of the thistogram filter.
        /// </summary>
        public enum mEnum
        {
            /// <summary>
            /// The linear value
            /// </summary>
            [Description("The linear value")]
            linear = 0,

            /// <summary>
            /// The logarithmic value
            /// </summary>            
            [Description("The logarithmic value")]
            logarithmic = 1
        }

        /// <summary>
        /// The slide value of the thistogram filter.
        /// </summary>
        public enum slideEnum
        {
            /// <summary>
            /// draw new frames
            /// </summary>
            [Description("Draw new frames")]
            frame = 0,

            /// <summary>
            /// replace old columns with new
            /// </summary>            
            [Description("Replace old columns with new")]
            replace = 1,

            /// <summary>
            /// scroll from right to left
            /// </summary>            
            [Description("Scroll from right to left")]
            scroll = 2,

            /// <summary>
            /// scroll from left to right
            /// </summary>            
            [Description("Scroll from left to right")]
            rscroll = 3,

            /// <summary>
            /// display graph in single frame
            /// </summary>            
            [Description("Display graph in single frame")]
            picture = 4
        }
        // ReSharper restore UnusedMember.Global
        // ReSharper restore InconsistentNaming
    }
}
