/*
 * Declares the vibrance filter and its eight options. A static OptionDefCollection holds each
 * option's name, type, flags and range, and the constructor passes it to VideoFilterBase. Each
 * typed property reads and writes the inherited Options store under the same name as its
 * definition, so a definition and its property form a pair. Slice threading and timeline are
 * enabled and commands are not.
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
    public sealed class vibrance : VideoFilterBase {

        #region Fields

        /// <summary>
        /// Every option in this class carries both the video and the filtering flag.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.FilteringParam;
        private const string ConstKey = "vibrance";
        private const string ConstDescription = "Boost or alter saturation";
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, AllColorFormats) };
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        #endregion Fields


        #region Constructors

        public vibrance() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #endregion Constructors


        #region Properties

        /// <summary>
        /// Ranges are string pairs of lower and upper bound: intensity spans -2 to 2, the three
        /// balances -10 to 10, and the three luma coefficients 0 to 1; alternate has no range.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
            new OptionDef[] {
                new OptionDef("intensity", "Set the intensity value", AvOptionType.Float, ConstFlags1, Ranges: new[] { "-2", "2"} ),
                new OptionDef("rbal", "Set the red balance value", AvOptionType.Float, ConstFlags1, Ranges: new[] { "-10", "10"} ),
                new OptionDef("gbal", "Set the green balance value", AvOptionType.Float, ConstFlags1, Ranges: new[] { "-10", "10"} ),
                new OptionDef("bbal", "Set the blue balance value", AvOptionType.Float, ConstFlags1, Ranges: new[] { "-10", "10"} ),
                new OptionDef("rlum", "Set the red luma coefficient", AvOptionType.Float, ConstFlags1, Ranges: new[] { "0", "1"} ),
                new OptionDef("glum", "Set the green luma coefficient", AvOptionType.Float, ConstFlags1, Ranges: new[] { "0", "1"} ),
                new OptionDef("blum", "Set the blue luma coefficient", AvOptionType.Float, ConstFlags1, Ranges: new[] { "0", "1"} ),
                new OptionDef("alternate", "Use alternate colors", AvOptionType.Bool, ConstFlags1),
            }
        );

        /// <summary>
        /// DefaultValueAttribute is only metadata for ComponentModel readers; it does not put 0
        /// into the Options store.
        /// </summary>
        [Description("Set the intensity value")]
        [DefaultValue(0F)]
        public float? intensity {
            // The string key must match the name in OptionDefinitions exactly; a mismatch would
            // read and write an option the definitions don't describe.
            get => Options.Float["intensity"];
            set => Options.Float["intensity"] = value;
        }

        [Description("Set the red balance value")]
        [DefaultValue(1F)]
        public float? rbal {
            get => Options.Float["rbal"];
            set => Options.Float["rbal"] = value;
        }

        [Description("Set the green balance value")]
        [DefaultValue(1F)]
        public float? gbal {
            get => Options.Float["gbal"];
            set => Options.Float["gbal"] = value;
        }

        [Description("Set the blue balance value")]
        [DefaultValue(1F)]
        public float? bbal {
            get => Options.Float["bbal"];
            set => Options.Float["bbal"] = value;
        }

        /// <summary>
        /// The three luma defaults add up to 1: 0.072186 + 0.715158 + 0.212656 = 1.000000.
        /// </summary>
        [Description("Set the red luma coefficient")]
        [DefaultValue(0.072186F)]
        public float? rlum {
            get => Options.Float["rlum"];
            set => Options.Float["rlum"] = value;
        }

        [Description("Set the green luma coefficient")]
        [DefaultValue(0.715158F)]
        public float? glum {
            get => Options.Float["glum"];
            set => Options.Float["glum"] = value;
        }

        [Description("Set the blue luma coefficient")]
        [DefaultValue(0.212656F)]
        public float? blum {
            get => Options.Float["blum"];
            set => Options.Float["blum"] = value;
        }

        /// <summary>
        /// alternate is the only boolean option, so it goes through Options.Bool instead of
        /// Options.Float.
        /// </summary>
        [Description("Use alternate colors")]
        [DefaultValue(false)]
        public bool? alternate {
            get => Options.Bool["alternate"];
            set => Options.Bool["alternate"] = value;
        }

        #endregion Properties
    }
}
