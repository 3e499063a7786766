namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    /// <summary>
    /// Class fieldhint.
    /// </summary>
    [Serializable]
    public sealed class fieldhint : VideoFilterBase
    {
        #region Avfilter Members

        #region Private Fields

        /// <summary>
        /// Every option of this filter is defined with both flags, marking it as a video filtering
        /// parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "fieldhint";
        private const string ConstDescription = "Field matching using hints";
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, AllColorFormats) };
        /// <summary>
        /// Slice threading, timeline and commands are all off. The base constructor takes these
        /// three flags in that order, right after the pins.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        #endregion Private Fields

        #endregion Avfilter Members

        #region Public Properties

        /// <summary>
        /// Gets the option defs.
        /// </summary>
        /// <value>The option defs.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(new OptionDefBase[]
            {
                new OptionDefString("hint", "set hint file", null, ConstFlags1),
                new OptionDefInt("mode", "set hint mode", 0, ConstFlags1, 0, 2),
            });

        #region Parameters

        /// <summary>
        /// Gets or sets the hint.
        /// </summary>
        /// <value>The hint.</value>
        [Description("Set hint file")]
        public string hint
        {
            // The definition gives no default file, so this reads null until a path is assigned.
            get => Options.String["hint"];
            set => Options.String["hint"] = value;
        }

        /// <summary>
        /// Gets or sets the mode.
        /// </summary>
        /// <value>The mode.</value>
        [Description("Set hint mode")]
        [DefaultValue(modeEnum.absolute)]
        public modeEnum? mode
        {
            // The nullable cast maps a stored 0 to absolute and a stored 1 to relative, and null
            // stays null. The definition bounds the stored integer to 0..2, with 0 as the default.
            get => (modeEnum?)Options.Int["mode"];
            // The setter writes the enum's underlying number, so assigning relative stores 1.
            set => Options.Int["mode"] = (int?)value;
        }

        #region Enums

        /// <summary>
        /// Enum modeEnum
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// The absolute value
            /// </summary>
            [Description("The absolute value")]
            absolute = 0,

            /// <summary>
            /// The relative value
            /// </summary>
            [Description("The relative value")]
            relative = 1,

            /// <summary>
            /// The pattern value
            /// </summary>
            [Description("The pattern value")]
            pattern = 2,
        }

        #endregion Enums
        #endregion Parameters

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="fieldhint"/> class.
        /// </summary>
        public fieldhint()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Constructors
    }
}
