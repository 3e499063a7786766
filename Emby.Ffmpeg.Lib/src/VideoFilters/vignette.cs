/*
 * Declares the vignette filter and its options. OptionDefinitions gives each option's type,
 * default, range, alias and named values, and the constructor passes that collection to
 * VideoFilterBase. Properties read and write the inherited Options store under the option names,
 * with mode and eval cast through nested enums and aspect stored as a Rational. Timeline is
 * enabled; slice threading and commands are not.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters {
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Malformed;
    using Emby.Ffmpeg.Model.Options;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Media.Model.Types;


    [Serializable]
    public sealed class vignette : VideoFilterBase {

        #region Fields

        /// <summary>
        /// Both flags apply to every option defined below.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.FilteringParam;
        private const string ConstKey = "vignette";
        private const string ConstDescription = "Make or reverse a vignette effect";
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, AllColorFormats) };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        #endregion Fields


        #region Constructors

        public vignette() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #endregion Constructors


        #region Properties

        /// <summary>
        /// angle, x0 and y0 are strings, so they can hold expressions such as the angle default
        /// "PI/5"; angle also lists "a" as an alias.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
            new OptionDef[] {
                new OptionDef("angle", "Set lens angle", AvOptionType.String, ConstFlags1, DefaultValue: "PI/5", Aliases: new [] { "a" }, Vals: new [] { ("forward", 0, "The forward value"), ("backward", 1, "The backward value") } ),
                new OptionDef("x0", "Set circle center position on x-axis", AvOptionType.String, ConstFlags1),
                new OptionDef("y0", "Set circle center position on y-axis", AvOptionType.String, ConstFlags1),
                new OptionDef("mode", "Set forward/backward mode", AvOptionType.Int, ConstFlags1, DefaultValue: 0, Ranges: new[] { "0", "1"} , Vals: new [] { ("forward", 0, "The forward value"), ("backward", 1, "The backward value") } ),
                new OptionDef("eval", "Specify when to evaluate expressions", AvOptionType.Int, ConstFlags1, DefaultValue: 0, Vals: new [] { ("init", 0, "Eval expressions once during initialization"), ("frame", 1, "Eval expressions for each frame") } ),
                new OptionDef("dither", "Set dithering", AvOptionType.Bool, ConstFlags1, DefaultValue: "true"),
                new OptionDef("aspect", "Set aspect ratio", AvOptionType.Rational, ConstFlags1, DefaultValue: 1, Ranges: new[] { "0.000000", "100.000000"} ),
            }
        );

        /// <summary>
        /// The numbers must match the mode Vals (forward 0, backward 1) because the mode property
        /// casts between this enum and the stored int.
        /// </summary>
        public enum modeEnum { 
            [Description("The forward value")]
            forward = 0,
            [Description("The backward value")]
            backward = 1
        }

        /// <summary>
        /// init and frame must keep the numbers 0 and 1 from the eval Vals for the same cast
        /// reason.
        /// </summary>
        public enum evalEnum { 
            [Description("Eval expressions once during initialization")]
            init = 0,
            [Description("Eval expressions for each frame")]
            frame = 1
        }

        /// <summary>
        /// DefaultValueAttribute only describes a default for ComponentModel readers; the
        /// definition's default "PI/5" is separate from it.
        /// </summary>
        [Description("Set lens angle")]
        [DefaultValue(null)]
        public string angle {
            get => Options.String["angle"];
            set => Options.String["angle"] = value;
        }

        /// <summary>
        /// This property uses the alias key "a", which differs from "angle", so the two properties
        /// index different entries of the Options store.
        /// </summary>
        [Description("Set lens angle")]
        [DefaultValue(null)]
        public string LensAngleAlias {
            get => Options.String["a"];
            set => Options.String["a"] = value;
        }

        /// <summary>
        /// x0 and y0 have no default in their definitions.
        /// </summary>
        [Description("Set circle center position on x-axis")]
        [DefaultValue(null)]
        public string x0 {
            get => Options.String["x0"];
            set => Options.String["x0"] = value;
        }

        [Description("Set circle center position on y-axis")]
        [DefaultValue(null)]
        public string y0 {
            get => Options.String["y0"];
            set => Options.String["y0"] = value;
        }

        [Description("Set forward/backward mode")]
        [DefaultValue(0)]
        public modeEnum? mode {
            get => (modeEnum?)Options.Int["mode"];
            set => Options.Int["mode"] = (int?)value;
        }

        [Description("Specify when to evaluate expressions")]
        [DefaultValue(0)]
        public evalEnum? eval {
            get => (evalEnum?)Options.Int["eval"];
            set => Options.Int["eval"] = (int?)value;
        }

        /// <summary>
        /// dither is a bool whose definition gives its default as the string "true".
        /// </summary>
        [Description("Set dithering")]
        [DefaultValue(true)]
        public bool? dither {
            get => Options.Bool["dither"];
            set => Options.Bool["dither"] = value;
        }

        /// <summary>
        /// aspect is a Rational bounded from 0 to 100 with default 1.
        /// </summary>
        [Description("Set aspect ratio")]
        [DefaultValue(1)]
        public Rational? aspect {
            get => Options.Rational["aspect"];
            set => Options.Rational["aspect"] = value;
        }

        #endregion Properties
    }
}
