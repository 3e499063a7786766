/*
 * Describes the adrawgraph filter, which takes one audio input and produces one video output
 * limited to the bgra color format. A static constructor builds the option definitions once for
 * the type, and each instance passes them to the base class along with its pins and flags. The
 * typed properties read and write the inherited Options store under the same string keys used in
 * the definitions, so a key renamed in one place must be renamed in the other. Enum-valued options
 * are stored as integers and cast to the nested enums when read.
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
using Emby.Media.Model.Types;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class adrawgraph : AudioFilterBase
    {
        #region ConstCtor

        /// <summary>
        /// Every option definition and enum value below carries this same flag pair, marking it as
        /// a video parameter used for filtering.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "adrawgraph";
        private const string ConstDescription = "Draw a graph using input audio metadata";

        // Inputs
        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin("default", 0, AllSampleFormats)
        };
        // Outputs
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, new[] { ColorFormats.bgra })
        };

        /// <summary>
        /// Slice threading, timeline and commands are all declared unsupported for this filter.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Runs once, before the type is first used, so OptionDefinitions is filled before any
        /// instance constructor reads it and passes it to the base class.
        /// </summary>
        static adrawgraph()
        {
            var definitions = new OptionDefCollection();
            // The four pairs of metadata key and foreground expression all have null as their
            // default value.
            definitions.Add(new OptionDefString("m1", "set 1st metadata key", null, ConstFlags1));
            definitions.Add(new OptionDefString("fg1", "set 1st foreground color expression", null, ConstFlags1));
            definitions.Add(new OptionDefString("m2", "set 2nd metadata key", null, ConstFlags1));
            definitions.Add(new OptionDefString("fg2", "set 2nd foreground color expression", null, ConstFlags1));
            definitions.Add(new OptionDefString("m3", "set 3rd metadata key", null, ConstFlags1));
            definitions.Add(new OptionDefString("fg3", "set 3rd foreground color expression", null, ConstFlags1));
            definitions.Add(new OptionDefString("m4", "set 4th metadata key", null, ConstFlags1));
            definitions.Add(new OptionDefString("fg4", "set 4th foreground color expression", null, ConstFlags1));
            definitions.Add(new OptionDefColor("bg", "set background color", null, ConstFlags1));
            // min and max are floats with defaults -1 and 1, bounded by int.MinValue and
            // int.MaxValue; the properties' DefaultValue attributes repeat these same defaults.
            definitions.Add(new OptionDefFloat("min", "set minimal value", -1, ConstFlags1, int.MinValue, int.MaxValue));
            definitions.Add(new OptionDefFloat("max", "set maximal value", 1, ConstFlags1, int.MinValue, int.MaxValue));

            // Integer codes 0 to 2 map to bar, dot and line. The range 0..2 and the default 2
            // (line) must agree with the member order of modeEnum, because the property casts the
            // stored int directly.
            var modeValues = new EnumValueCollection();
            modeValues.Add(0, "bar", "draw bars", ConstFlags1);
            modeValues.Add(1, "dot", "draw dots", ConstFlags1);
            modeValues.Add(2, "line", "draw lines", ConstFlags1);
            definitions.Add(new OptionDefEnum("mode", "set graph mode", 2, ConstFlags1, 0, 2, null, modeValues));

            // Slide codes 0 to 4 follow the declaration order of slideEnum; the default 0 is
            // frame, which matches the property's DefaultValue attribute.
            var slideValues = new EnumValueCollection();
            slideValues.Add(0, "frame", "draw new frames", ConstFlags1);
            slideValues.Add(1, "replace", "replace old columns with new", ConstFlags1);
            slideValues.Add(2, "scroll", "scroll from right to left", ConstFlags1);
            slideValues.Add(3, "rscroll", "scroll from left to right", ConstFlags1);
            slideValues.Add(4, "picture", "display graph in single frame", ConstFlags1);
            definitions.Add(new OptionDefEnum("slide", "set slide mode", 0, ConstFlags1, 0, 4, null, slideValues));

            // size/s and rate/r are each defined as two separate options with identical
            // descriptions, and each one has its own property reading its own key.
            definitions.Add(new OptionDefImageSize("size", "set graph size", null, ConstFlags1));
            definitions.Add(new OptionDefImageSize("s", "set graph size", null, ConstFlags1));
            definitions.Add(new OptionDefVideoRate("rate", "set video rate", null, ConstFlags1));
            definitions.Add(new OptionDefVideoRate("r", "set video rate", null, ConstFlags1));
            // Published through the getter-only static property, which can be assigned only here,
            // in the static constructor.
            OptionDefinitions = definitions;
        }

        /// <summary>
        /// Every instance shares the same static pin arrays and the same option definition
        /// collection.
        /// </summary>
        public adrawgraph()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion ConstCtor

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Set 1st metadata key
        /// </summary>
        [Description("Set 1st metadata key")]
        [DefaultValue(null)]
        public string m1
        {
            // Reads and writes go through the inherited Options store under the key m1, matching
            // the definition added in the static constructor.
            get => Options.String["m1"];
            set => Options.String["m1"] = value;
        }

        /// <summary>
        /// Set 1st foreground color expression
        /// </summary>
        [Description("Set 1st foreground color expression")]
        [DefaultValue(null)]
        public string fg1
        {
            get => Options.String["fg1"];
            set => Options.String["fg1"] = value;
        }

        /// <summary>
        /// Set 2nd metadata key
        /// </summary>
        [Description("Set 2nd metadata key")]
        [DefaultValue(null)]
        public string m2
        {
            get => Options.String["m2"];
            set => Options.String["m2"] = value;
        }

        /// <summary>
        /// Set 2nd foreground color expression
        /// </summary>
        [Description("Set 2nd foreground color expression")]
        [DefaultValue(null)]
        public string fg2
        {
            get => Options.String["fg2"];
            set => Options.String["fg2"] = value;
        }

        /// <summary>
        /// Set 3rd metadata key
        /// </summary>
        [Description("Set 3rd metadata key")]
        [DefaultValue(null)]
        public string m3
        {
            get => Options.String["m3"];
            set => Options.String["m3"] = value;
        }

        /// <summary>
        /// Set 3rd foreground color expression
        /// </summary>
        [Description("Set 3rd foreground color expression")]
        [DefaultValue(null)]
        public string fg3
        {
            get => Options.String["fg3"];
            set => Options.String["fg3"] = value;
        }

        /// <summary>
        /// Set 4th metadata key
        /// </summary>
        [Description("Set 4th metadata key")]
        [DefaultValue(null)]
        public string m4
        {
            get => Options.String["m4"];
            set => Options.String["m4"] = value;
        }

        /// <summary>
        /// Set 4th foreground color expression
        /// </summary>
        [Description("Set 4th foreground color expression")]
        [DefaultValue(null)]
        public string fg4
        {
            get => Options.String["fg4"];
            set => Options.String["fg4"] = value;
        }

        /// <summary>
        /// Set background color
        /// </summary>
        [Description("Set background color")]
        [DefaultValue(null)]
        public string bg
        {
            // Stored through the Color accessor of Options, matching the OptionDefColor
            // definition, but exposed as a string rather than a parsed color.
            get => Options.Color["bg"];
            set => Options.Color["bg"] = value;
        }

        /// <summary>
        /// Set minimal value
        /// </summary>
        [Description("Set minimal value")]
        [DefaultValue(-1)]
        public float? min
        {
            // The nullable float passes null straight to and from the Float store.
            get => Options.Float["min"];
            set => Options.Float["min"] = value;
        }

        /// <summary>
        /// Set maximal value
        /// </summary>
        [Description("Set maximal value")]
        [DefaultValue(1)]
        public float? max
        {
            get => Options.Float["max"];
            set => Options.Float["max"] = value;
        }

        /// <summary>
        /// Set graph mode
        /// </summary>
        [Description("Set graph mode")]
        [DefaultValue(modeEnum.line)]
        public modeEnum? mode
        {
            // The stored int is cast directly to modeEnum, so the enum's member order (bar=0,
            // dot=1, line=2) must stay aligned with the codes in the static constructor; a null
            // value maps to null.
            get => (modeEnum?)Options.Int["mode"];
            set => Options.Int["mode"] = (int?)value;
        }

        /// <summary>
        /// Set slide mode
        /// </summary>
        [Description("Set slide mode")]
        [DefaultValue(slideEnum.frame)]
        public slideEnum? slide
        {
            // Uses the same int-to-enum cast as mode; for example, a stored value of 3 reads back
            // as rscroll.
            get => (slideEnum?)Options.Int["slide"];
            set => Options.Int["slide"] = (int?)value;
        }

        /// <summary>
        /// Set graph size
        /// </summary>
        [Description("Set graph size")]
        [DefaultValue(null)]
        public Size? size
        {
            // Size here is System.Drawing.Size, held in the ImageSize store under the key size.
            get => Options.ImageSize["size"];
            set => Options.ImageSize["size"] = value;
        }

        /// <summary>
        /// Set graph size
        /// </summary>
        [Description("Set graph size")]
        [DefaultValue(null)]
        public Size? s
        {
            get => Options.ImageSize["s"];
            set => Options.ImageSize["s"] = value;
        }

        /// <summary>
        /// Set video rate
        /// </summary>
        [Description("Set video rate")]
        [DefaultValue(null)]
        public Rational? rate
        {
            // Rational values go through the VideoRate store; rate and r are defined as separate
            // options.
            get => Options.VideoRate["rate"];
            set => Options.VideoRate["rate"] = value;
        }

        /// <summary>
        /// Set video rate
        /// </summary>
        [Description("Set video rate")]
        [DefaultValue(null)]
        public Rational? r
        {
            get => Options.VideoRate["r"];
            set => Options.VideoRate["r"] = value;
        }

        /// <summary>
        /// Members take the implicit values 0, 1 and 2, which are the integer codes registered for
        /// the mode option.
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// Draw bars
            /// </summary>
            [Description("Draw bars")]
            bar,

            /// <summary>
            /// Draw dots
            /// </summary>
            [Description("Draw dots")]
            dot,

            /// <summary>
            /// Draw lines
            /// </summary>
            [Description("Draw lines")]
            line,
        }

        /// <summary>
        /// The implicit values 0 through 4 line up with the slide option's codes, from frame
        /// through picture.
        /// </summary>
        public enum slideEnum
        {
            /// <summary>
            /// Draw new frames
            /// </summary>
            [Description("Draw new frames")]
            frame,

            /// <summary>
            /// Replace old columns with new
            /// </summary>
            [Description("Replace old columns with new")]
            replace,

            /// <summary>
            /// Scroll from right to left
            /// </summary>
            [Description("Scroll from right to left")]
            scroll,

            /// <summary>
            /// Scroll from left to right
            /// </summary>
            [Description("Scroll from left to right")]
            rscroll,

            /// <summary>
            /// Display graph in single frame
            /// </summary>
            [Description("Display graph in single frame")]
            picture,
        }
    }
}
