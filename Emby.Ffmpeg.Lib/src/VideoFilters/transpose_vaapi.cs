/*
 * Describes the "transpose_vaapi" video filter to VideoFilterBase and exposes its four options as
 * typed properties. The constructor hands the base a key, a description, one input pin and one
 * output pin, three disabled feature flags and the static OptionDefinitions. The properties then
 * read and write the matching entries in the base's Options store by key. dir and passthrough are
 * stored as integers and cast to the nested enums, so each enum's member values must stay equal to
 * the integers listed in its EnumValueCollection.
 */
using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// VAAPI VPP for transpose
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class transpose_vaapi : VideoFilterBase
    {
        /// <summary>
        /// Set transpose direction
        /// </summary>
        public enum dirEnum
        {
            /// <summary>
            /// Rotate counter-clockwise with vertical flip
            /// </summary>
            [System.ComponentModel.DescriptionAttribute("Rotate counter-clockwise with vertical flip")]
            cclock_flip = 0,

            /// <summary>
            /// Rotate clockwise
            /// </summary>
            [System.ComponentModel.DescriptionAttribute("Rotate clockwise")]
            clock = 1,

            /// <summary>
            /// Rotate counter-clockwise
            /// </summary>
            [System.ComponentModel.DescriptionAttribute("Rotate counter-clockwise")]
            cclock = 2,

            /// <summary>
            /// Rotate clockwise with vertical flip
            /// </summary>
            [System.ComponentModel.DescriptionAttribute("Rotate clockwise with vertical flip")]
            clock_flip = 3,

            /// <summary>
            /// Rotate by half-turn
            /// </summary>
            [System.ComponentModel.DescriptionAttribute("Rotate by half-turn")]
            reversal = 4,

            /// <summary>
            /// Flip horizontally
            /// </summary>
            [System.ComponentModel.DescriptionAttribute("Flip horizontally")]
            hflip = 5,

            /// <summary>
            /// Flip vertically
            /// </summary>
            [System.ComponentModel.DescriptionAttribute("Flip vertically")]
            vflip = 6,
        }

        /// <summary>
        /// Do not apply transposition if the input matches the specified geometry
        /// </summary>
        public enum passthroughEnum
        {
            /// <summary>
            /// Always apply transposition
            /// </summary>
            [System.ComponentModel.DescriptionAttribute("Always apply transposition")]
            none = 0,

            /// <summary>
            /// Preserve portrait geometry
            /// </summary>
            [System.ComponentModel.DescriptionAttribute("Preserve portrait geometry")]
            portrait = 2,

            /// <summary>
            /// Preserve landscape geometry
            /// </summary>
            [System.ComponentModel.DescriptionAttribute("Preserve landscape geometry")]
            landscape = 1,
        }

        /// <summary>
        /// Option attributes.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "transpose_vaapi";
        private const string ConstDescription = "VAAPI VPP for transpose";
        /// <summary>
        /// A single input pin named "default" at index 0, with an empty ColorFormats array.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
            {
                new VideoInputPin("default", 0, new ColorFormats[]
                {
                })
            };
        /// <summary>
        /// Mirrors the input: one "default" output pin at index 0, also with an empty format list.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
            {
                new VideoOutputPin("default", 0, new ColorFormats[]
                {
                })
            };
        /// <summary>
        /// These three false values fill the base constructor's slice-threading, timeline and
        /// commands arguments, in that order.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="transpose_vaapi"/> class.
        /// </summary>
        public transpose_vaapi() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        /// <summary>
        /// Option definition collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new Ffmpeg.Model.Options.Definitions.OptionDefEnum("dir", "set transpose direction" , 0 , ConstFlags1 , 0 , 6 , null , new EnumValueCollection
                                {
                            {0, "cclock_flip"  , "rotate counter-clockwise with vertical flip" , ConstFlags1} ,
                            {1, "clock"  , "rotate clockwise" , ConstFlags1} ,
                            {2, "cclock"  , "rotate counter-clockwise" , ConstFlags1} ,
                            {3, "clock_flip"  , "rotate clockwise with vertical flip" , ConstFlags1} ,
                            {4, "reversal"  , "rotate by half-turn" , ConstFlags1} ,
                            {5, "hflip"  , "flip horizontally" , ConstFlags1} ,
                            {6, "vflip"  , "flip vertically" , ConstFlags1} ,
                                }),

            new Ffmpeg.Model.Options.Definitions.OptionDefEnum("passthrough", "do not apply transposition if the input matches the specified geometry" , 0 , ConstFlags1 , 0 , int.MaxValue , null , new EnumValueCollection
                                {
                            {0, "none"  , "always apply transposition" , ConstFlags1} ,
                            {2, "portrait"  , "preserve portrait geometry" , ConstFlags1} ,
                            {1, "landscape"  , "preserve landscape geometry" , ConstFlags1} ,
                                }),

            new Ffmpeg.Model.Options.Definitions.OptionDefInt("threads", "Allowed number of threads" , 0 , ConstFlags1 , 0 , int.MaxValue ),
            new Ffmpeg.Model.Options.Definitions.OptionDefInt("extra_hw_frames", "Number of extra hardware frames to allocate for the user" , -1 , ConstFlags1 , -1 , int.MaxValue )
        };

        /// <summary>
        /// Gets or sets the value of the "dir" option.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Set transpose direction")]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public dirEnum? dir
        {
            // A stored null stays null through the nullable cast, and a stored 1 comes back as
            // dirEnum.clock. The definition limits dir to 0..6, which is exactly the range of
            // named members.
            get { return (dirEnum?) Options.Int["dir"]; }
            // Assigning dirEnum.reversal writes 4, and assigning null writes a null int.
            set { Options.Int["dir"] = (int?) value; }
        }

        /// <summary>
        /// Gets or sets the value of the "passthrough" option.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Do not apply transposition if the input matches the specified geometry")]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public passthroughEnum? passthrough
        {
            // Members are declared out of numeric order: landscape is 1 and portrait is 2. The
            // definition's range reaches int.MaxValue, so a stored 3 would cast to a
            // passthroughEnum with no named member, because C# enum casts do not check membership.
            get { return (passthroughEnum?) Options.Int["passthrough"]; }
            // Assigning passthroughEnum.portrait writes 2, which matches the "portrait" entry in
            // the definition's EnumValueCollection.
            set { Options.Int["passthrough"] = (int?) value; }
        }

        /// <summary>
        /// Gets or sets the value of the "threads" option.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Allowed number of threads")]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int? threads
        {
            // Returns the raw integer from the store. The definition allows 0 up to int.MaxValue
            // with 0 as the default, matching the DefaultValueAttribute.
            get { return Options.Int["threads"]; }
            set { Options.Int["threads"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the "extra_hw_frames" option.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Number of extra hardware frames to allocate for the user")]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        public int? extra_hw_frames
        {
            // The default and the lower bound are both -1, so -1 is the only negative value the
            // definition accepts.
            get { return Options.Int["extra_hw_frames"]; }
            // Writes the value as given. The -1..int.MaxValue range lives in OptionDefinitions,
            // and this setter performs no check of its own.
            set { Options.Int["extra_hw_frames"] = value; }
        }
    }
}
