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
    /// Class fillborders.
    /// </summary>
    [Serializable]
    public sealed class fillborders : VideoFilterBase
    {
        #region Avfilter Members

        #region Private Fields

        /// <summary>
        /// Every option below is defined with both flags, including the color option.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "fillborders";
        private const string ConstDescription = "Fill borders of the input video";
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, AllColorFormats) };
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Timeline support is on, so the base constructor receives true for it.
        /// </summary>
        private const bool ConstTimeline = true;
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
                new OptionDefInt("left", "set the left fill border", 0, ConstFlags1, 0, 65535),
                new OptionDefInt("right", "set the right fill border", 0, ConstFlags1, 0, 65535),
                new OptionDefInt("top", "set the top fill border", 0, ConstFlags1, 0, 65535),
                new OptionDefInt("bottom", "set the bottom fill border", 0, ConstFlags1, 0, 65535),
                new OptionDefInt("mode", "set the fill borders mode", 0, ConstFlags1, 0, 5),
                new OptionDefColor("color", "set the color for the fixed/fade mode", null, ConstFlags1),
            });

        #region Parameters

        /// <summary>
        /// Gets or sets the left.
        /// </summary>
        /// <value>The left.</value>
        [Description("Set the left fill border")]
        [DefaultValue(0)]
        public int? left
        {
            // Left, right, top and bottom are each bounded to 0..65535 by their definitions and
            // default to 0.
            get => Options.Int["left"];
            set => Options.Int["left"] = value;
        }

        /// <summary>
        /// Gets or sets the right.
        /// </summary>
        /// <value>The right.</value>
        [Description("Set the right fill border")]
        [DefaultValue(0)]
        public int? right
        {
            get => Options.Int["right"];
            set => Options.Int["right"] = value;
        }

        /// <summary>
        /// Gets or sets the top.
        /// </summary>
        /// <value>The top.</value>
        [Description("Set the top fill border")]
        [DefaultValue(0)]
        public int? top
        {
            get => Options.Int["top"];
            set => Options.Int["top"] = value;
        }

        /// <summary>
        /// Gets or sets the bottom.
        /// </summary>
        /// <value>The bottom.</value>
        [Description("Set the bottom fill border")]
        [DefaultValue(0)]
        public int? bottom
        {
            get => Options.Int["bottom"];
            set => Options.Int["bottom"] = value;
        }

        /// <summary>
        /// Gets or sets the mode.
        /// </summary>
        /// <value>The mode.</value>
        [Description("Set the fill borders mode")]
        [DefaultValue(modeEnum.smear)]
        public modeEnum? mode
        {
            // Stored numbers map to members by value, so 2 reads back as fixed. The definition
            // accepts 0..5, which is smear through fade. A null stored value stays null.
            get => (modeEnum?)Options.Int["mode"];
            // Assigning mirror stores 1.
            set => Options.Int["mode"] = (int?)value;
        }

        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        /// <value>The color.</value>
        [Description("Set the color for the fixed/fade mode")]
        [DefaultValue(null)]
        public string color
        {
            // This option is read through the Color collection, not the String one. Its declared
            // default is null, and its description ties it to the fixed and fade modes.
            get => Options.Color["color"];
            set => Options.Color["color"] = value;
        }

        #region Enums

        /// <summary>
        /// Enum modeEnum
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// The smear value
            /// </summary>
            [Description("The smear value")]
            smear = 0,

            /// <summary>
            /// The mirror value
            /// </summary>
            [Description("The mirror value")]
            mirror = 1,

            /// <summary>
            /// The fixed value
            /// </summary>
            [Description("The fixed value")]
            @fixed = 2,

            /// <summary>
            /// The reflect value
            /// </summary>
            [Description("The reflect value")]
            reflect = 3,

            /// <summary>
            /// The wrap value
            /// </summary>
            [Description("The wrap value")]
            wrap = 4,

            /// <summary>
            /// The fade value
            /// </summary>
            [Description("The fade value")]
            fade = 5,

            /// <summary>
            /// The margins value
            /// </summary>
            [Description("The margins value")]
            margins = 6,
        }

        #endregion Enums
        #endregion Parameters

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="fillborders"/> class.
        /// </summary>
        public fillborders()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Constructors
    }
}
