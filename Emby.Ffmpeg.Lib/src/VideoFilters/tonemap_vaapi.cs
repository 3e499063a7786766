using Emby.Media.Model.Enums;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// VAAPI VPP for tone-mapping
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class tonemap_vaapi : VideoFilterBase
    {
        /// <summary>
        /// Option attributes.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        /// <summary>
        /// Filter name handed to the base constructor along with the description, the pins, the
        /// three capability flags and the option definitions below.
        /// </summary>
        private const string ConstKey = "tonemap_vaapi";
        private const string ConstDescription = "VAAPI VPP for tone-mapping";
        /// <summary>
        /// One video input and one video output, each named "default" at index 0. Their color
        /// format arrays are empty, so this description names no formats for either pin.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
            {
                new VideoInputPin("default", 0, new ColorFormats[]
                {
                })
            };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
            {
                new VideoOutputPin("default", 0, new ColorFormats[]
                {
                })
            };
        /// <summary>
        /// These three values go to the base constructor by position, in the order slice threading,
        /// timeline, commands. Reordering them there would claim a different capability. All three
        /// are false here.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="tonemap_vaapi"/> class.
        /// </summary>
        public tonemap_vaapi() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        /// <summary>
        /// Option definition collection.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new Ffmpeg.Model.Options.Definitions.OptionDefString("format", "Output pixel format set" , null , ConstFlags1 ),
            new Ffmpeg.Model.Options.Definitions.OptionDefString("matrix", "Output color matrix coefficient set" , null , ConstFlags1 ),
            new Ffmpeg.Model.Options.Definitions.OptionDefString("m", "Output color matrix coefficient set" , null , ConstFlags1 ),
            new Ffmpeg.Model.Options.Definitions.OptionDefString("primaries", "Output color primaries set" , null , ConstFlags1 ),
            new Ffmpeg.Model.Options.Definitions.OptionDefString("p", "Output color primaries set" , null , ConstFlags1 ),
            new Ffmpeg.Model.Options.Definitions.OptionDefString("transfer", "Output color transfer characteristics set" , null , ConstFlags1 ),
            new Ffmpeg.Model.Options.Definitions.OptionDefString("t", "Output color transfer characteristics set" , null , ConstFlags1 ),
            new Ffmpeg.Model.Options.Definitions.OptionDefInt("threads", "Allowed number of threads" , 0 , ConstFlags1 , 0 , int.MaxValue ),
            new Ffmpeg.Model.Options.Definitions.OptionDefInt("extra_hw_frames", "Number of extra hardware frames to allocate for the user" , -1 , ConstFlags1 , -1 , int.MaxValue )
        };

    /// <summary>
    /// Gets or sets the value of the "format" option.
    /// </summary>
    [System.ComponentModel.DescriptionAttribute("Output pixel format set")]
    public string format
        {
            // The key string must match the "format" entry in OptionDefinitions, where the default
            // is null.
            get { return Options.String["format"]; }
            set { Options.String["format"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the "matrix" option.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Output color matrix coefficient set")]
        public string matrix
        {
            // "matrix" and "m" are separate entries in the option store. Nothing in this class
            // copies one into the other, so each can hold its own value.
            get { return Options.String["matrix"]; }
            set { Options.String["matrix"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the "m" option.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Output color matrix coefficient set")]
        public string m
        {
            get { return Options.String["m"]; }
            set { Options.String["m"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the "primaries" option.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Output color primaries set")]
        public string primaries
        {
            // Like matrix and m, "primaries" and "p" are stored under separate keys and are never
            // linked here.
            get { return Options.String["primaries"]; }
            set { Options.String["primaries"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the "p" option.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Output color primaries set")]
        public string p
        {
            get { return Options.String["p"]; }
            set { Options.String["p"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the "transfer" option.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Output color transfer characteristics set")]
        public string transfer
        {
            // "transfer" and "t" are also independent entries that share one description.
            get { return Options.String["transfer"]; }
            set { Options.String["transfer"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the "t" option.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Output color transfer characteristics set")]
        public string t
        {
            get { return Options.String["t"]; }
            set { Options.String["t"] = value; }
        }

        /// <summary>
        /// Gets or sets the value of the "threads" option.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Allowed number of threads")]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int? threads
        {
            // The definition allows 0 through int.MaxValue, with a default of 0. The nullable
            // property type also lets it hold null.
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
            // The definition allows -1 through int.MaxValue, with a default of -1, so -1 is the
            // lowest valid setting.
            get { return Options.Int["extra_hw_frames"]; }
            set { Options.Int["extra_hw_frames"] = value; }
        }
    }
}
