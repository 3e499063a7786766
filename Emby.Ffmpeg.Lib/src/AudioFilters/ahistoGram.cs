/*
 * Describes the audio-to-video histogram filter as a typed object keyed "ahistogram". Static pin
 * arrays and a static option definition collection are built once and handed to the base
 * constructor. Each public property reads and writes the base class's Options store under the same
 * string key its definition declares. The enum-typed properties cast to and from the integer
 * values those definitions list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Enums;
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    ///<summary>
    ///Convert input audio to histogram video output
    ///</summary>
    [Serializable]
    public sealed class ahistogram : AudioFilterBase
    {
        #region Constants
        /// <summary>
        /// Every option and every enum value in the definitions below carries this same flag set,
        /// so changing it changes how all of them are classified.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "ahistogram";
        private const string ConstDescription = "Convert input audio to histogram video output";
        /// <summary>
        /// The single input pin, at index 0, accepts only the FLTP sample format, so audio fed to
        /// this filter must already be in that format.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new AudioInputPin("default", 0, new SampleFormats[] { SampleFormats.FLTP })
        };
        /// <summary>
        /// The single output pin produces yuva444p video, so whatever follows this filter in a
        /// graph receives a video stream rather than audio.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new VideoOutputPin("default", 0, new ColorFormats[] { ColorFormats.yuva444p })
        };
        /// <summary>
        /// These three flags are passed to the base constructor in this order, after the pins and
        /// before the option definitions.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ahistogram"/> class.
        /// </summary>
        public ahistogram()
            : base(ConstKey,
                ConstDescription,
                ConstInputs,
                ConstOutputs,
                ConstSliceThreading,
                ConstTimeline,
                ConstCommands,
                OptionDefinitions)
        {
        }

        /// <summary>
        /// Declared with new, so it hides any base member of the same name. Its initializer runs
        /// before any instance exists and only uses the constants above, so the constructor always
        /// receives a filled collection. The pairs rate/r and size/s are distinct entries with
        /// distinct keys. Scale values are listed in display order, not numeric order; the default
        /// 3 is log, and the range 0 to 4 covers all five values.
        /// </summary>
        public new static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefEnum("dmode", "set method to display channels", 0, ConstFlags1, 0, 1, null,
                new EnumValueCollection
                {
                    {0, "single", "all channels use single histogram", ConstFlags1 },
                    {1, "separate", "each channel have own histogram", ConstFlags1 },
                }
            ),

            new OptionDefVideoRate("rate", "set video rate", null, ConstFlags1),
            new OptionDefVideoRate("r", "set video rate", null, ConstFlags1),

            new OptionDefImageSize("size", "set video size", null, ConstFlags1),
            new OptionDefImageSize("s", "set video size", null, ConstFlags1),

            new OptionDefEnum("scale", "set display scale", 3, ConstFlags1, 0, 4, null,
                new EnumValueCollection
                {
                    {3, "log", "logarithmic", ConstFlags1 },
                    {1, "sqrt", "square root", ConstFlags1 },
                    {2, "cbrt", "cubic root", ConstFlags1 },
                    {0, "lin", "linear", ConstFlags1 },
                    {4, "rlog", "reverse logarithmic", ConstFlags1 },
                }
            ),

            new OptionDefEnum("ascale", "set amplitude scale", 1, ConstFlags1, 0, 1, null,
                new EnumValueCollection
                {
                    {1, "log", "logarithmic", ConstFlags1 },
                    {0, "lin", "linear", ConstFlags1 },
                }
            ),

            new OptionDefInt("acount", "how much frames to accumulate", 1, ConstFlags1, -1, 100),
            new OptionDefFloat("rheight", "set histogram ratio of window height", 0.1, ConstFlags1, 0.0, 1.0),
            new OptionDefEnum("slide", "set sonogram sliding", 0, ConstFlags1, 0, 1, null,
                new EnumValueCollection
                {
                    {0, "replace", "replace old rows with new", ConstFlags1 },
                    {1, "scroll", "scroll from top to bottom", ConstFlags1 },
                }
            ),
            new OptionDefEnum("hmode", "set histograms mode", 0, ConstFlags1, 0, 1, null,
                new EnumValueCollection
                {
                    {0, "abs", "use absolute samples", ConstFlags1 },
                    {1, "sign", "use unchanged samples", ConstFlags1 },
                }
            ),
        };

        #region Indexers
        /// <summary>
        /// Member values must equal the integers in the "dmode" definition, because the property
        /// casts directly between them.
        /// </summary>
        public enum dmodeEnum
        {
            [Description("All channels use single histogram")]
            single = 0,
            [Description("Each channel have own histogram")]
            separate = 1
        }

        /// <summary>
        /// Gets or sets the method to display channels.<br />
        /// default value is <c>single</c>.
        /// </summary>
        [Description("Set method to display channels")]
        [DefaultValue(0)]
        public dmodeEnum? dmode
        {
            // A null int? casts to a null enum?, so an unset option reads as null. Any integer
            // casts without a check, including one outside the named members.
            get { return (dmodeEnum?)this.Options.Int["dmode"]; }
            // Assigning null stores null under the key rather than the default 0.
            set { this.Options.Int["dmode"] = (int?)value; }
        }

        /// <summary>
        /// Gets or sets the video rate.
        /// </summary>
        [Description("Set video rate")]
        [DefaultValue(null)]
        public Rational? rate
        {
            // The store for "rate" is separate from "r", so setting this property leaves r
            // unchanged and the reverse holds too.
            get { return this.Options.VideoRate["rate"]; }
            set { this.Options.VideoRate["rate"] = value; }
        }

        /// <summary>
        /// Gets or sets the video rate.
        /// </summary>
        [Description("Set video rate")]
        [DefaultValue(null)]
        public Rational? r
        {
            // Same Rational-typed store as rate, under its own key "r".
            get { return this.Options.VideoRate["r"]; }
            set { this.Options.VideoRate["r"] = value; }
        }

        /// <summary>
        /// Gets or sets the video size.
        /// </summary>
        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? size
        {
            // Reads the image-size store under "size"; "s" is an independent entry with its own
            // property below.
            get { return this.Options.ImageSize["size"]; }
            set { this.Options.ImageSize["size"] = value; }
        }

        /// <summary>
        /// Gets or sets the video size.
        /// </summary>
        [Description("Set video size")]
        [DefaultValue(null)]
        public Size? s
        {
            // Independent of size: writing s does not update the "size" key.
            get { return this.Options.ImageSize["s"]; }
            set { this.Options.ImageSize["s"] = value; }
        }

        /// <summary>
        /// The numbers are not in declaration order; log = 3 matches the definition's default, so
        /// reordering members is safe but renumbering them is not.
        /// </summary>
        public enum scaleEnum
        {
            [Description("Logarithmic")]
            log = 3,
            [Description("Square root")]
            sqrt = 1,
            [Description("Cubic root")]
            cbrt = 2,
            [Description("Linear")]
            lin = 0,
            [Description("Reverse logarithmic")]
            rlog = 4
        }

        /// <summary>
        /// Gets or sets the display scale.<br />
        /// default value is <c>log</c>.
        /// </summary>
        [Description("Set display scale")]
        [DefaultValue(3)]
        public scaleEnum? scale
        {
            // Same nullable cast pattern as dmode: for example, a stored 4 reads back as rlog and
            // a stored null reads back as null.
            get { return (scaleEnum?)this.Options.Int["scale"]; }
            set { this.Options.Int["scale"] = (int?)value; }
        }

        /// <summary>
        /// Values must match the "ascale" definition, where 1 (log) is the default.
        /// </summary>
        public enum ascaleEnum
        {
            [Description("Logarithmic")]
            log = 1,
            [Description("Linear")]
            lin = 0
        }

        /// <summary>
        /// Gets or sets the amplitude scale.<br />
        /// default value is <c>log</c>.
        /// </summary>
        [Description("Set amplitude scale")]
        [DefaultValue(1)]
        public ascaleEnum? ascale
        {
            // Same nullable cast pattern as dmode, against the "ascale" key.
            get { return (ascaleEnum?)this.Options.Int["ascale"]; }
            set { this.Options.Int["ascale"] = (int?)value; }
        }

        /// <summary>
        /// Gets or sets how much frames to accumulate.<br />
        /// default value is <c>1</c>.
        /// </summary>
        [Description("How much frames to accumulate")]
        [DefaultValue(1)]
        public int? acount
        {
            // The definition declares a range of -1 to 100 with a default of 1; this property
            // stores whatever value it is given without checking that range.
            get { return this.Options.Int["acount"]; }
            set { this.Options.Int["acount"] = value; }
        }

        /// <summary>
        /// Gets or sets the histogram ratio of window height.<br />
        /// default value is <c>0.1</c>.
        /// </summary>
        [Description("Set histogram ratio of window height")]
        [DefaultValue(0.1)]
        public float? rheight
        {
            // The definition uses a double default of 0.1 and a range of 0.0 to 1.0, while this
            // property exposes the value as float through the Float store.
            get { return this.Options.Float["rheight"]; }
            set { this.Options.Float["rheight"] = value; }
        }

        /// <summary>
        /// Values must equal those in the "slide" definition: 0 is replace, the default, and 1 is
        /// scroll.
        /// </summary>
        public enum slideEnum
        {
            [Description("Replace old rows with new")]
            replace = 0,
            [Description("Scroll from top to bottom")]
            scroll = 1
        }

        /// <summary>
        /// Gets or sets the sonogram sliding.<br />
        /// default value is <c>replace</c>.
        /// </summary>
        [Description("Set sonogram sliding")]
        [DefaultValue(0)]
        public slideEnum? slide
        {
            // Same nullable cast pattern as dmode, against the "slide" key.
            get { return (slideEnum?)this.Options.Int["slide"]; }
            set { this.Options.Int["slide"] = (int?)value; }
        }

        /// <summary>
        /// Values must equal those in the "hmode" definition: 0 is abs, the default, and 1 is sign.
        /// </summary>
        public enum hmodeEnum
        {
            [Description("Use absolute samples")]
            abs = 0,
            [Description("Use unchanged samples")]
            sign = 1
        }

        /// <summary>
        /// Gets or sets the histograms mode.<br />
        /// default value is <c>abs</c>.
        /// </summary>
        [Description("Set histograms mode")]
        [DefaultValue(0)]
        public hmodeEnum? hmode
        {
            // Same nullable cast pattern as dmode, against the "hmode" key.
            get { return (hmodeEnum?)this.Options.Int["hmode"]; }
            set { this.Options.Int["hmode"] = (int?)value; }
        }
        #endregion
    }
}
