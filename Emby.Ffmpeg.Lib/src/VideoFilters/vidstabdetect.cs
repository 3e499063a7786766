/*
 * Declares vidstabdetect, the first of the two stabilization passes, with its seven options. Its
 * description says it writes the relative transforms to the file named in result, which
 * vidstabtransform reads as its input in the second pass. OptionDefinitions lists each option's
 * type, default and range, and each property reads and writes the inherited Options store under
 * the matching name. All three capability flags are false.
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
    public sealed class vidstabdetect : VideoFilterBase {

        #region Fields

        /// <summary>
        /// Both flags are set on every option defined below.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.FilteringParam;
        private const string ConstKey = "vidstabdetect";
        private const string ConstDescription = "Extract relative transformations, pass 1 of 2 for stabilization (see vidstabtransform for pass 2)";
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, AllColorFormats) };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        #endregion Fields


        #region Constructors

        public vidstabdetect() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #endregion Constructors


        #region Properties

        /// <summary>
        /// Ranges are lower and upper strings: shakiness 1 to 10 with default 5, accuracy 1 to 15
        /// with default 15, stepsize 1 to 32 with default 6, mincontrast 0.0 to 1.0, show 0 to 2,
        /// and tripod from 0 with a null upper entry.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
            new OptionDef[] {
                new OptionDef("result", "Path to the file used to write the transforms", AvOptionType.String, ConstFlags1),
                new OptionDef("shakiness", "How shaky is the video and how quick is the camera? 1: little (fast) 10: very strong/quick (slow)", AvOptionType.Int, ConstFlags1, DefaultValue: 5, Ranges: new[] { "1", "10"} ),
                new OptionDef("accuracy", "(>=shakiness) 1: low 15: high (slow)", AvOptionType.Int, ConstFlags1, DefaultValue: 15, Ranges: new[] { "1", "15"} ),
                new OptionDef("stepsize", "Region around minimum is scanned with 1 pixel resolution", AvOptionType.Int, ConstFlags1, DefaultValue: 6, Ranges: new[] { "1", "32"} ),
                new OptionDef("mincontrast", "Below this contrast a field is discarded (0-1)", AvOptionType.Double, ConstFlags1, DefaultValue: 0.25, Ranges: new[] { "0.0", "1.0"} ),
                new OptionDef("show", "0: draw nothing; 1,2: show fields and transforms", AvOptionType.Int, ConstFlags1, DefaultValue: 0, Ranges: new[] { "0", "2"} ),
                new OptionDef("tripod", "Virtual tripod mode (if >0): motion is compared to a reference reference frame (frame # is the value)", AvOptionType.Int, ConstFlags1, DefaultValue: 0, Ranges: new[] { "0", null} ),
            }
        );

        /// <summary>
        /// result is the only string option and has no default in its definition.
        /// </summary>
        [Description("Path to the file used to write the transforms")]
        [DefaultValue(null)]
        public string result {
            get => Options.String["result"];
            set => Options.String["result"] = value;
        }

        [Description("How shaky is the video and how quick is the camera? 1: little (fast) 10: very strong/quick (slow)")]
        [DefaultValue(5)]
        public int? shakiness {
            get => Options.Int["shakiness"];
            set => Options.Int["shakiness"] = value;
        }

        /// <summary>
        /// The description asks for accuracy &gt;= shakiness; the defaults 15 and 5 meet it, and
        /// these setters do not check it.
        /// </summary>
        [Description("(>=shakiness) 1: low 15: high (slow)")]
        [DefaultValue(15)]
        public int? accuracy {
            get => Options.Int["accuracy"];
            set => Options.Int["accuracy"] = value;
        }

        [Description("Region around minimum is scanned with 1 pixel resolution")]
        [DefaultValue(6)]
        public int? stepsize {
            get => Options.Int["stepsize"];
            set => Options.Int["stepsize"] = value;
        }

        /// <summary>
        /// mincontrast is a double, so it uses Options.Double while the other numeric options use
        /// Options.Int.
        /// </summary>
        [Description("Below this contrast a field is discarded (0-1)")]
        [DefaultValue(0.25)]
        public double? mincontrast {
            get => Options.Double["mincontrast"];
            set => Options.Double["mincontrast"] = value;
        }

        [Description("0: draw nothing; 1,2: show fields and transforms")]
        [DefaultValue(0)]
        public int? show {
            get => Options.Int["show"];
            set => Options.Int["show"] = value;
        }

        /// <summary>
        /// Here tripod is an int frame number read through Options.Int, unlike the bool tripod
        /// option of vidstabtransform.
        /// </summary>
        [Description("Virtual tripod mode (if >0): motion is compared to a reference reference frame (frame # is the value)")]
        [DefaultValue(0)]
        public int? tripod {
            get => Options.Int["tripod"];
            set => Options.Int["tripod"] = value;
        }

        #endregion Properties
    }
}
