namespace Emby.Ffmpeg.Lib.SubtitleFilters
{
    /// <summary>
    /// Sealed wrapper for the subscale filter. Its key, pins and option list are fixed by the
    /// constants and OptionDefinitions below.
    /// </summary>
    [System.Serializable]
    public sealed class subscale : global::Emby.Ffmpeg.Model.Features.Filters.SubtitleFilterBase
    {
        private const global::Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam;
        private const string ConstKey = "subscale";
        private const string ConstDescription = "Scale graphical subtitles";
        /// <summary>
        /// The only input pin is "default" at index 0, and it accepts PGS alone. ConstOutputs
        /// mirrors it, so this filter takes PGS in and gives PGS out.
        /// </summary>
        private static readonly global::Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin[] ConstInputs = new global::Emby.Ffmpeg.Model.Features.Filters.Pins.InputPin[] { new global::Emby.Ffmpeg.Model.Features.Filters.Pins.SubtitleInputPin("default", 0, new global::Emby.Media.Model.Enums.SubtitleFormats[] { global::Emby.Media.Model.Enums.SubtitleFormats.Bitmap }), };
        /// <summary>
        /// Mirrors ConstInputs: a single "default" pin at index 0 that gives PGS only.
        /// </summary>
        private static readonly global::Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin[] ConstOutputs = new global::Emby.Ffmpeg.Model.Features.Filters.Pins.OutputPin[] { new global::Emby.Ffmpeg.Model.Features.Filters.Pins.SubtitleOutputPin("default", 0, new global::Emby.Media.Model.Enums.SubtitleFormats[] { global::Emby.Media.Model.Enums.SubtitleFormats.Bitmap }), };
        /// <summary>
        /// All three flags are false, so the base is told this filter supports no slice threading,
        /// no timeline and no commands.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// The static OptionDefinitions initializer has always run before the first instance is
        /// built, so the base constructor receives the filled collection here.
        /// </summary>
        public subscale()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Each key here is the name the matching property below looks up in Options. Renaming a
        /// key without also changing its accessor breaks that property. Each enum option lists
        /// numbers that a nested C# enum repeats one for one, and the accessors cast between the
        /// two. Changing a number on only one side makes the property report a different member.
        /// Bounds are: force_original_aspect_ratio and scale_mode 0 to 2, arrange_h and arrange_v 0
        /// to 4, eval 0 to 1, num_colors 2 to 256, and both bitmap alignments 1 to 256.
        /// </summary>
        public static global::Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection OptionDefinitions { get; } = new global::Emby.Ffmpeg.Model.Options.Collections.OptionDefCollection()
        {
            // w and width are separate keys with their own properties, and so are h and height.
            // Setting one of a pair leaves the other unchanged. The string options pass
            // default(string), so they carry no default value.
            new global::Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("margin_h", "horizontal border", default(string), global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam),
            new global::Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("margin_v", "vertical border", default(string), global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam),
            new global::Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("w", "Output video width", default(string), global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam),
            new global::Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("width", "Output video width", default(string), global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam),
            new global::Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("h", "Output video height", default(string), global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam),
            new global::Emby.Ffmpeg.Model.Options.Definitions.OptionDefString("height", "Output video height", default(string), global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam),
            new global::Emby.Ffmpeg.Model.Options.Definitions.OptionDefEnum("force_original_aspect_ratio", "decrease or increase w/h if necessary to keep the original AR", new int?(0), global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam, new int?(0), new int?(2), default(System.Type), new global::Emby.Ffmpeg.Model.Options.Collections.EnumValueCollection()
            {
                { 0, "disable", default(string), global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam },
                { 1, "decrease", default(string), global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam },
                { 2, "increase", default(string), global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam },
            }),
            new global::Emby.Ffmpeg.Model.Options.Definitions.OptionDefEnum("scale_mode", "specify how to scale subtitles", new int?(1), global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam, new int?(0), new int?(2), default(System.Type), new global::Emby.Ffmpeg.Model.Options.Collections.EnumValueCollection()
            {
                { 0, "none", "no common scaling", global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam },
                { 1, "uniform", "uniformly scale and reposition", global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam },
                { 2, "uniform_no_reposition", "uniformly scale but keep positions", global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam },
            }),
            new global::Emby.Ffmpeg.Model.Options.Definitions.OptionDefBool("use_caching", "Cache output frames", new bool?(true), "True", global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam),
            new global::Emby.Ffmpeg.Model.Options.Definitions.OptionDefEnum("arrange_h", "specify how to arrange subtitles horizontally", new int?(0), global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam, new int?(0), new int?(4), default(System.Type), new global::Emby.Ffmpeg.Model.Options.Collections.EnumValueCollection()
            {
                { 0, "none", "no repositioning", global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam },
                { 1, "margin_no_scale", "move subs inside border when possible", global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam },
                { 2, "margin_and_scale", "move subs inside border and scale as needed", global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam },
                { 3, "snapalign_no_scale", "snap subs to near/far/center when possible", global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam },
                { 4, "snapalign_and_scale", "snap subs to near/far/center and scale as needed", global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam }
            }),
            new global::Emby.Ffmpeg.Model.Options.Definitions.OptionDefEnum("arrange_v", "specify how to arrange subtitles vertically", new int?(0), global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam, new int?(0), new int?(4), default(System.Type), new global::Emby.Ffmpeg.Model.Options.Collections.EnumValueCollection()
            {
                { 0, "none", "no repositioning", global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam },
                { 1, "margin_no_scale", "move subs inside border when possible", global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam },
                { 2, "margin_and_scale", "move subs inside border and scale as needed", global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam },
                { 3, "snapalign_no_scale", "snap subs to near/far/center when possible", global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam },
                { 4, "snapalign_and_scale", "snap subs to near/far/center and scale as needed", global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam }
            }),
            new global::Emby.Ffmpeg.Model.Options.Definitions.OptionDefEnum("eval", "specify when to evaluate expressions", new int?(0), global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam, new int?(0), new int?(1), default(System.Type), new global::Emby.Ffmpeg.Model.Options.Collections.EnumValueCollection()
            {
                { 0, "init", "eval expressions once during initialization", global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam },
                { 1, "frame", "eval expressions during initialization and per-frame", global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam },
            }),
            new global::Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("num_colors", "number of palette colors in output", new int?(256), global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam, new int?(2), new int?(256)),
            new global::Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("bitmap_width_align", "Bitmap width alignment", new int?(2), global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam, new int?(1), new int?(256)),
            new global::Emby.Ffmpeg.Model.Options.Definitions.OptionDefInt("bitmap_height_align", "Bitmap height alignment", new int?(2), global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.Filtering | global::Emby.Ffmpeg.Model.Enums.AvOptionFlags.VideoParam, new int?(1), new int?(256)),
        };
        /// <summary>
        /// Gets or sets the arrange_h option value.
        /// <para>Specify how to arrange subtitles horizontally<br/>This option value type is the <see cref="arrange_hEnum"/> enum.<br/>The default value is <b>none</b>.<br/>Option availability criteria is not specified.<br/></para>
        /// </summary>
        [global::System.ComponentModel.Description("Specify how to arrange subtitles horizontally")]
        [global::System.ComponentModel.DefaultValue(0)]
        public arrange_hEnum? arrange_h
        {
            // The DefaultValue(0) on this property mirrors the default of 0 in OptionDefinitions.
            // Change both together.
            get
            {
                // Casting int? to arrange_hEnum? keeps null as null and never throws. A stored
                // number outside 0 to 4 comes back as an unnamed enum value.
                return (arrange_hEnum?)this.Options.Int["arrange_h"];
            } set
            {
                // Stores the member's number, for example snapalign_no_scale as 3. A null value is
                // passed on as null.
                this.Options.Int["arrange_h"] = (int?)value;
            }
        }
        /// <summary>
        /// Gets or sets the arrange_v option value.
        /// <para>Specify how to arrange subtitles vertically<br/>This option value type is the <see cref="arrange_vEnum"/> enum.<br/>The default value is <b>none</b>.<br/>Option availability criteria is not specified.<br/></para>
        /// </summary>
        [global::System.ComponentModel.Description("Specify how to arrange subtitles vertically")]
        [global::System.ComponentModel.DefaultValue(0)]
        public arrange_vEnum? arrange_v
        {
            get
            {
                // As with arrange_h, null stays null, and a number outside 0 to 4 becomes an
                // unnamed arrange_vEnum value.
                return (arrange_vEnum?)this.Options.Int["arrange_v"];
            } set
            {
                // Stores the member's number, for example margin_and_scale as 2.
                this.Options.Int["arrange_v"] = (int?)value;
            }
        }
        /// <summary>
        /// Gets or sets the bitmap_height_align option value.
        /// <para>Bitmap height alignment<br/>This option value type is an <see cref="int"/>.<br/>The default value is <b>2</b>.<br/>Option availability criteria is not specified.<br/>The option accepts values from <b>1</b> to <b>256</b>, inclusive.<br/></para>
        /// </summary>
        [global::System.ComponentModel.Description("Bitmap height alignment")]
        [global::System.ComponentModel.DefaultValue(2)]
        public int? bitmap_height_align
        {
            get
            {
                // Any int is passed through, including values outside 1 to 256. That bound is held
                // only in OptionDefinitions.
                return this.Options.Int["bitmap_height_align"];
            } set
            {
                this.Options.Int["bitmap_height_align"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the bitmap_width_align option value.
        /// <para>Bitmap width alignment<br/>This option value type is an <see cref="int"/>.<br/>The default value is <b>2</b>.<br/>Option availability criteria is not specified.<br/>The option accepts values from <b>1</b> to <b>256</b>, inclusive.<br/></para>
        /// </summary>
        [global::System.ComponentModel.Description("Bitmap width alignment")]
        [global::System.ComponentModel.DefaultValue(2)]
        public int? bitmap_width_align
        {
            get
            {
                // Any int is passed through here as well. The 1 to 256 bound and the default of 2
                // are held in OptionDefinitions.
                return this.Options.Int["bitmap_width_align"];
            } set
            {
                this.Options.Int["bitmap_width_align"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the eval option value.
        /// <para>Specify when to evaluate expressions<br/>This option value type is the <see cref="evalEnum"/> enum.<br/>The default value is <b>init</b>.<br/>Option availability criteria is not specified.<br/></para>
        /// </summary>
        [global::System.ComponentModel.Description("Specify when to evaluate expressions")]
        [global::System.ComponentModel.DefaultValue(0)]
        public evalEnum? eval
        {
            // The default init is 0, so default(evalEnum) matches the option default.
            get
            {
                return (evalEnum?)this.Options.Int["eval"];
            } set
            {
                this.Options.Int["eval"] = (int?)value;
            }
        }
        /// <summary>
        /// Gets or sets the force_original_aspect_ratio option value.
        /// <para>Decrease or increase w/h if necessary to keep the original AR<br/>This option value type is the <see cref="force_original_aspect_ratioEnum"/> enum.<br/>The default value is <b>disable</b>.<br/>Option availability criteria is not specified.<br/></para>
        /// </summary>
        [global::System.ComponentModel.Description("Decrease or increase w/h if necessary to keep the original AR")]
        [global::System.ComponentModel.DefaultValue(0)]
        public force_original_aspect_ratioEnum? force_original_aspect_ratio
        {
            get
            {
                // The disable member is 0, so an unset option and
                // default(force_original_aspect_ratioEnum) differ only in that the first reads as
                // null.
                return (force_original_aspect_ratioEnum?)this.Options.Int["force_original_aspect_ratio"];
            } set
            {
                this.Options.Int["force_original_aspect_ratio"] = (int?)value;
            }
        }
        /// <summary>
        /// Gets or sets the margin_h option value.
        /// <para>Horizontal border<br/>This option value type is a <see cref="string"/>.<br/>There is no default value.<br/>Option availability criteria is not specified.<br/></para>
        /// </summary>
        [global::System.ComponentModel.Description("Horizontal border")]
        public string margin_h
        {
            // margin_h is stored as text, so no numeric range is checked for it. An unset margin
            // reads as whatever Options.String holds for a missing key.
            get
            {
                return this.Options.String["margin_h"];
            } set
            {
                this.Options.String["margin_h"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the margin_v option value.
        /// <para>Vertical border<br/>This option value type is a <see cref="string"/>.<br/>There is no default value.<br/>Option availability criteria is not specified.<br/></para>
        /// </summary>
        [global::System.ComponentModel.Description("Vertical border")]
        public string margin_v
        {
            get
            {
                return this.Options.String["margin_v"];
            } set
            {
                this.Options.String["margin_v"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the num_colors option value.
        /// <para>Number of palette colors in output<br/>This option value type is an <see cref="int"/>.<br/>The default value is <b>256</b>.<br/>Option availability criteria is not specified.<br/>The option accepts values from <b>2</b> to <b>256</b>, inclusive.<br/></para>
        /// </summary>
        [global::System.ComponentModel.Description("Number of palette colors in output")]
        [global::System.ComponentModel.DefaultValue(256)]
        public int? num_colors
        {
            // The default of 256 is also the upper bound. Only lowering the value is allowed, down
            // to 2.
            get
            {
                return this.Options.Int["num_colors"];
            } set
            {
                this.Options.Int["num_colors"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the scale_mode option value.
        /// <para>Specify how to scale subtitles<br/>This option value type is the <see cref="scale_modeEnum"/> enum.<br/>The default value is <b>uniform</b>.<br/>Option availability criteria is not specified.<br/></para>
        /// </summary>
        [global::System.ComponentModel.Description("Specify how to scale subtitles")]
        [global::System.ComponentModel.DefaultValue(1)]
        public scale_modeEnum? scale_mode
        {
            // The DefaultValue(1) on this property must stay equal to the default of 1 in
            // OptionDefinitions, because uniform is the only non-zero enum default in this filter.
            get
            {
                return (scale_modeEnum?)this.Options.Int["scale_mode"];
            } set
            {
                this.Options.Int["scale_mode"] = (int?)value;
            }
        }
        /// <summary>
        /// Gets or sets the use_caching option value.
        /// <para>Cache output frames<br/>This option value type is a <see cref="bool"/>.<br/>The default value is <b>true</b>.<br/>Option availability criteria is not specified.<br/></para>
        /// </summary>
        [global::System.ComponentModel.Description("Cache output frames")]
        [global::System.ComponentModel.DefaultValue(true)]
        public bool? use_caching
        {
            // Unlike the other options, this one is read and written through Options.Bool. Moving
            // it to another store would need OptionDefinitions changed to match.
            get
            {
                return this.Options.Bool["use_caching"];
            } set
            {
                this.Options.Bool["use_caching"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the w option value.
        /// <para>Output video width<br/>This option value type is a <see cref="string"/>.<br/>There is no default value.<br/>Option availability criteria is not specified.<br/></para>
        /// </summary>
        [global::System.ComponentModel.Description("Output video width")]
        public string w
        {
            // w is a string, so it is not limited to a plain number, and no range check applies to
            // it.
            get
            {
                return this.Options.String["w"];
            } set
            {
                this.Options.String["w"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the width option value.
        /// <para>Output video width<br/>This option value type is a <see cref="string"/>.<br/>There is no default value.<br/>Option availability criteria is not specified.<br/></para>
        /// </summary>
        [global::System.ComponentModel.Description("Output video width")]
        public string width
        {
            // width is separate from w. A value set through w is not visible through this
            // property.
            get
            {
                return this.Options.String["width"];
            } set
            {
                this.Options.String["width"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the h option value.
        /// <para>Output video height<br/>This option value type is a <see cref="string"/>.<br/>There is no default value.<br/>Option availability criteria is not specified.<br/></para>
        /// </summary>
        [global::System.ComponentModel.Description("Output video height")]
        public string h
        {
            get
            {
                // h is a string with no default and no range check.
                return this.Options.String["h"];
            } set
            {
                this.Options.String["h"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the height option value.
        /// <para>Output video height<br/>This option value type is a <see cref="string"/>.<br/>There is no default value.<br/>Option availability criteria is not specified.<br/></para>
        /// </summary>
        [global::System.ComponentModel.Description("Output video height")]
        public string height
        {
            get
            {
                // height is separate from h. A value set through h is not visible through this
                // property.
                return this.Options.String["height"];
            } set
            {
                this.Options.String["height"] = value;
            }
        }

        /// <summary>
        /// These numbers must equal the arrange_h entries in OptionDefinitions. none at 0 matches
        /// default(arrange_hEnum).
        /// </summary>
        public enum arrange_hEnum
        {
            /// <summary>
            /// The <b>none</b> option value (default).
            /// <para>No repositioning</para>
            /// </summary>
            [global::System.ComponentModel.Description("No repositioning")]
            none = 0,
            /// <summary>
            /// The <b>margin_no_scale</b> option value.
            /// <para>Move subs inside border when possible</para>
            /// </summary>
            [global::System.ComponentModel.Description("Move subs inside border when possible")]
            margin_no_scale = 1,
            /// <summary>
            /// The <b>margin_and_scale</b> option value.
            /// <para>Move subs inside border and scale as needed</para>
            /// </summary>
            [global::System.ComponentModel.Description("Move subs inside border and scale as needed")]
            margin_and_scale = 2,
            /// <summary>
            /// The <b>snapalign_no_scale</b> option value.
            /// <para>Snap subs to near/far/center when possible</para>
            /// </summary>
            [global::System.ComponentModel.Description("Snap subs to near/far/center when possible")]
            snapalign_no_scale = 3,
            /// <summary>
            /// The <b>snapalign_and_scale</b> option value.
            /// <para>Snap subs to near/far/center and scale as needed</para>
            /// </summary>
            [global::System.ComponentModel.Description("Snap subs to near/far/center and scale as needed")]
            snapalign_and_scale = 4,
        }

        /// <summary>
        /// arrange_vEnum has the same members as arrange_hEnum but is a distinct type. A value of
        /// one cannot be assigned to the other property without casting through int.
        /// </summary>
        public enum arrange_vEnum
        {
            /// <summary>
            /// The <b>none</b> option value (default).
            /// <para>No repositioning</para>
            /// </summary>
            [global::System.ComponentModel.Description("No repositioning")]
            none = 0,
            /// <summary>
            /// The <b>margin_no_scale</b> option value.
            /// <para>Move subs inside border when possible</para>
            /// </summary>
            [global::System.ComponentModel.Description("Move subs inside border when possible")]
            margin_no_scale = 1,
            /// <summary>
            /// The <b>margin_and_scale</b> option value.
            /// <para>Move subs inside border and scale as needed</para>
            /// </summary>
            [global::System.ComponentModel.Description("Move subs inside border and scale as needed")]
            margin_and_scale = 2,
            /// <summary>
            /// The <b>snapalign_no_scale</b> option value.
            /// <para>Snap subs to near/far/center when possible</para>
            /// </summary>
            [global::System.ComponentModel.Description("Snap subs to near/far/center when possible")]
            snapalign_no_scale = 3,
            /// <summary>
            /// The <b>snapalign_and_scale</b> option value.
            /// <para>Snap subs to near/far/center and scale as needed</para>
            /// </summary>
            [global::System.ComponentModel.Description("Snap subs to near/far/center and scale as needed")]
            snapalign_and_scale = 4,
        }

        /// <summary>
        /// init at 0 and frame at 1 must equal the eval entries in OptionDefinitions.
        /// </summary>
        public enum evalEnum
        {
            /// <summary>
            /// The <b>init</b> option value (default).
            /// <para>Eval expressions once during initialization</para>
            /// </summary>
            [global::System.ComponentModel.Description("Eval expressions once during initialization")]
            init = 0,
            /// <summary>
            /// The <b>frame</b> option value.
            /// <para>Eval expressions during initialization and per-frame</para>
            /// </summary>
            [global::System.ComponentModel.Description("Eval expressions during initialization and per-frame")]
            frame = 1,
        }

        /// <summary>
        /// disable at 0, decrease at 1 and increase at 2 must match the force_original_aspect_ratio
        /// entries in OptionDefinitions.
        /// </summary>
        public enum force_original_aspect_ratioEnum
        {
            /// <summary>
            /// The <b>disable</b> option value (default).
            /// <para>The disable value</para>
            /// </summary>
            [global::System.ComponentModel.Description("The disable value")]
            disable = 0,
            /// <summary>
            /// The <b>decrease</b> option value.
            /// <para>The decrease value</para>
            /// </summary>
            [global::System.ComponentModel.Description("The decrease value")]
            decrease = 1,
            /// <summary>
            /// The <b>increase</b> option value.
            /// <para>The increase value</para>
            /// </summary>
            [global::System.ComponentModel.Description("The increase value")]
            increase = 2,
        }

        /// <summary>
        /// The option default is uniform, which is 1, while default(scale_modeEnum) is none, which
        /// is 0. Code that starts from the C# default gets a value that differs from the option's
        /// own default.
        /// </summary>
        public enum scale_modeEnum
        {
            /// <summary>
            /// The <b>none</b> option value.
            /// <para>No common scaling</para>
            /// </summary>
            [global::System.ComponentModel.Description("No common scaling")]
            none = 0,
            /// <summary>
            /// The <b>uniform</b> option value (default).
            /// <para>Uniformly scale and reposition</para>
            /// </summary>
            [global::System.ComponentModel.Description("Uniformly scale and reposition")]
            uniform = 1,
            /// <summary>
            /// The <b>uniform_no_reposition</b> option value.
            /// <para>Uniformly scale but keep positions</para>
            /// </summary>
            [global::System.ComponentModel.Description("Uniformly scale but keep positions")]
            uniform_no_reposition = 2,
        }
    }
}
