/*
 * Describes the ffmpeg "fieldorder" video filter as a typed object. Fixed constants supply its
 * key, description, one default video input and output pin, and capability flags, and the
 * constructor passes them with the static option definitions to VideoFilterBase. The single
 * setting, order, is read and written through the inherited Options store under the key "order",
 * so the property and its definition must keep the same name.
 */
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
    /// Class fieldorder.
    /// </summary>
    [Serializable]
    public sealed class fieldorder : VideoFilterBase
    {
        #region Avfilter Members

        #region Private Fields

        /// <summary>
        /// Both flag bits are combined, so the option definition below is tagged as a video
        /// parameter used in filtering.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "fieldorder";
        private const string ConstDescription = "Set the field order";
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, AllColorFormats) };
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Unlike slice threading and commands, timeline support is switched on for this filter.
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
                new OptionDefInt("order", "output field order", 1, ConstFlags1, 0, 1),
            });

        #region Parameters

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>The order.</value>
        [Description("Output field order")]
        [DefaultValue(orderEnum.tff)]
        public orderEnum? order
        {
            // A stored 1 casts to tff and a stored 0 to bff, which matches the definition's
            // default of 1 and its declared range of 0 to 1; a null value stays null.
            get => (orderEnum?)Options.Int["order"];
            // The enum is cast back to its integer before it is stored, so tff is written as 1 and
            // bff as 0, and null is passed through as null.
            set => Options.Int["order"] = (int?)value;
        }

        #region Enums

        /// <summary>
        /// Enum orderEnum
        /// </summary>
        public enum orderEnum
        {
            /// <summary>
            /// Bottom field first
            /// </summary>
            [Description("Bottom field first")]
            bff = 0,

            /// <summary>
            /// Top field first
            /// </summary>
            [Description("Top field first")]
            tff = 1,
        }

        #endregion Enums
        #endregion Parameters

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="fieldorder"/> class.
        /// </summary>
        public fieldorder()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Constructors
    }
}
