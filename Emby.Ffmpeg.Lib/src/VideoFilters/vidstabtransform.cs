/*
 * Declares vidstabtransform, the second stabilization pass, which by its description applies
 * transforms read from the file named in input. OptionDefinitions holds fourteen options with
 * types, defaults, ranges and named values. Each property maps onto the inherited Options store
 * under the same name. Three options with named values are exposed as nested enums whose numbers
 * are cast to and from the stored int. All three capability flags are false.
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


    [Serializable]
    public sealed class vidstabtransform : VideoFilterBase {

        #region Fields

        /// <summary>
        /// Every option below is defined with both the video and the filtering flag.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.FilteringParam;
        private const string ConstKey = "vidstabtransform";
        private const string ConstDescription = "Transform the frames, pass 2 of 2 for stabilization (see vidstabdetect for pass 1)";
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, AllColorFormats) };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        #endregion Fields


        #region Constructors

        public vidstabtransform() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #endregion Constructors


        #region Properties

        /// <summary>
        /// A null entry in Ranges means that bound is not given: smoothing and maxshift have only
        /// lower bounds, zoom has neither, and interpol, tripod and debug pass no Ranges at all.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
            new OptionDef[] {
                new OptionDef("input", "Set path to the file storing the transforms", AvOptionType.String, ConstFlags1),
                new OptionDef("smoothing", "Set number of frames*2 + 1 used for lowpass filtering", AvOptionType.Int, ConstFlags1, DefaultValue: 15, Ranges: new[] { "0", null} ),
                new OptionDef("optalgo", "Set camera path optimization algo", AvOptionType.Int, ConstFlags1, DefaultValue: 0, Ranges: new[] { "0", "2"} , Vals: new [] { ("opt", 0, "Global optimization"), ("gauss", 1, "Gaussian kernel"), ("avg", 2, "Simple averaging on motion") } ),
                new OptionDef("maxshift", "Set maximal number of pixels to translate image", AvOptionType.Int, ConstFlags1, DefaultValue: -1, Ranges: new[] { "-1", null} ),
                new OptionDef("maxangle", "Set maximal angle in rad to rotate image", AvOptionType.Double, ConstFlags1, DefaultValue: -1, Ranges: new[] { "-1", null} ),
                new OptionDef("crop", "Set cropping mode", AvOptionType.Int, ConstFlags1, DefaultValue: 0, Ranges: new[] { "0", "1"} , Vals: new [] { ("keep", 0, "Keep border"), ("black", 1, "Black border") } ),
                new OptionDef("invert", "Invert transforms", AvOptionType.Int, ConstFlags1, DefaultValue: 0, Ranges: new[] { "0", "1"} ),
                new OptionDef("relative", "Consider transforms as relative", AvOptionType.Int, ConstFlags1, DefaultValue: 1, Ranges: new[] { "0", "1"} ),
                new OptionDef("zoom", "Set percentage to zoom (>0: zoom in, <0: zoom out", AvOptionType.Double, ConstFlags1, DefaultValue: 0, Ranges: new string[] { null, null} ),
                new OptionDef("optzoom", "Set optimal zoom (0: nothing, 1: optimal static zoom, 2: optimal dynamic zoom)", AvOptionType.Int, ConstFlags1, DefaultValue: 1, Ranges: new[] { "0", "2"} ),
                new OptionDef("zoomspeed", "For adative zoom: percent to zoom maximally each frame", AvOptionType.Double, ConstFlags1, DefaultValue: 0.25, Ranges: new[] { "0.0", "5.0"} ),
                new OptionDef("interpol", "Set type of interpolation", AvOptionType.Int, ConstFlags1, DefaultValue: 2, Vals: new [] { ("no", 0, "No interpolation"), ("linear", 1, "Linear (horizontal)"), ("bilinear", 2, "Bi-linear"), ("bicubic", 3, "Bi-cubic") } ),
                new OptionDef("tripod", "Enable virtual tripod mode (same as relative=0:smoothing=0)", AvOptionType.Bool, ConstFlags1),
                new OptionDef("debug", "Enable debug mode and writer global motions information to file", AvOptionType.Bool, ConstFlags1),
            }
        );

        /// <summary>
        /// The enum numbers must equal the numbers in the crop Vals tuples, because the crop
        /// property casts between this enum and the stored int.
        /// </summary>
        public enum cropEnum { 
            [Description("Keep border")]
            keep = 0,
            [Description("Black border")]
            black = 1
        }

        /// <summary>
        /// Members follow the optalgo Vals in OptionDefinitions (opt 0, gauss 1, avg 2);
        /// renumbering one side alone would change which value reaches the option.
        /// </summary>
        public enum optalgoEnum { 
            [Description("Global optimization")]
            opt = 0,
            [Description("Gaussian kernel")]
            gauss = 1,
            [Description("Simple averaging on motion")]
            avg = 2
        }

        /// <summary>
        /// A stored interpol of 3 reads back as bicubic; an int outside 0 to 3 still casts to the
        /// enum without error.
        /// </summary>
        public enum interpolEnum { 
            [Description("No interpolation")]
            no = 0,
            [Description("Linear (horizontal)")]
            linear = 1,
            [Description("Bi-linear")]
            bilinear = 2,
            [Description("Bi-cubic")]
            bicubic = 3
        }

        [Description("Set path to the file storing the transforms")]
        [DefaultValue(null)]
        public string input {
            get => Options.String["input"];
            set => Options.String["input"] = value;
        }

        /// <summary>
        /// By its description the default 15 stands for a window of 15*2 + 1 = 31 frames.
        /// </summary>
        [Description("Set number of frames*2 + 1 used for lowpass filtering")]
        [DefaultValue(15)]
        public int? smoothing {
            get => Options.Int["smoothing"];
            set => Options.Int["smoothing"] = value;
        }

        [Description("Set camera path optimization algo")]
        [DefaultValue(0)]
        public optalgoEnum? optalgo {
            // The cast from int? keeps null as null, so an unset option reads as a null enum.
            get => (optalgoEnum?)Options.Int["optalgo"];
            set => Options.Int["optalgo"] = (int?)value;
        }

        /// <summary>
        /// The default -1 is also the lower bound of the range.
        /// </summary>
        [Description("Set maximal number of pixels to translate image")]
        [DefaultValue(-1)]
        public int? maxshift {
            get => Options.Int["maxshift"];
            set => Options.Int["maxshift"] = value;
        }

        /// <summary>
        /// maxangle is a double, so it uses Options.Double, with the same -1 default and lower
        /// bound as maxshift.
        /// </summary>
        [Description("Set maximal angle in rad to rotate image")]
        [DefaultValue(-1)]
        public double? maxangle {
            get => Options.Double["maxangle"];
            set => Options.Double["maxangle"] = value;
        }

        [Description("Set cropping mode")]
        [DefaultValue(0)]
        public cropEnum? crop {
            get => (cropEnum?)Options.Int["crop"];
            set => Options.Int["crop"] = (int?)value;
        }

        [Description("Invert transforms")]
        [DefaultValue(0)]
        public int? invert {
            get => Options.Int["invert"];
            set => Options.Int["invert"] = value;
        }

        [Description("Consider transforms as relative")]
        [DefaultValue(1)]
        public int? relative {
            get => Options.Int["relative"];
            set => Options.Int["relative"] = value;
        }

        /// <summary>
        /// zoom has no bounds on either side; its description reads positive as zoom in and
        /// negative as zoom out.
        /// </summary>
        [Description("Set percentage to zoom (>0: zoom in, <0: zoom out")]
        [DefaultValue(0)]
        public double? zoom {
            get => Options.Double["zoom"];
            set => Options.Double["zoom"] = value;
        }

        [Description("Set optimal zoom (0: nothing, 1: optimal static zoom, 2: optimal dynamic zoom)")]
        [DefaultValue(1)]
        public int? optzoom {
            get => Options.Int["optzoom"];
            set => Options.Int["optzoom"] = value;
        }

        /// <summary>
        /// zoomspeed is bounded from 0.0 to 5.0 with default 0.25.
        /// </summary>
        [Description("For adative zoom: percent to zoom maximally each frame")]
        [DefaultValue(0.25)]
        public double? zoomspeed {
            get => Options.Double["zoomspeed"];
            set => Options.Double["zoomspeed"] = value;
        }

        [Description("Set type of interpolation")]
        [DefaultValue(2)]
        public interpolEnum? interpol {
            get => (interpolEnum?)Options.Int["interpol"];
            set => Options.Int["interpol"] = (int?)value;
        }

        /// <summary>
        /// Here tripod is a bool, unlike the int tripod of vidstabdetect; its description equates
        /// it to relative=0 with smoothing=0.
        /// </summary>
        [Description("Enable virtual tripod mode (same as relative=0:smoothing=0)")]
        [DefaultValue(false)]
        public bool? tripod {
            get => Options.Bool["tripod"];
            set => Options.Bool["tripod"] = value;
        }

        [Description("Enable debug mode and writer global motions information to file")]
        [DefaultValue(false)]
        public bool? debug {
            get => Options.Bool["debug"];
            set => Options.Bool["debug"] = value;
        }

        #endregion Properties
    }
}
