namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Class weave.
    /// </summary>
    [global::System.Serializable]
    public sealed class weave : VideoFilterBase
    {
        /// <summary>
        /// The constant flags1.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering | AvOptionFlags.Filtering;

        /// <summary>
        /// The constant key.
        /// </summary>
        private const string ConstKey = "weave";

        /// <summary>
        /// The constant description.
        /// </summary>
        private const string ConstDescription = "Weave input video fields into frames";

        /// <summary>
        /// The inputs.
        /// </summary>
        private static readonly InputPin[] ConstInputs;

        /// <summary>
        /// The outputs.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs;

        /// <summary>
        /// The constant slice threading.
        /// </summary>
        private const bool ConstSliceThreading = true;

        /// <summary>
        /// The constant timeline.
        /// </summary>
        private const bool ConstTimeline = false;

        /// <summary>
        /// The constant commands.
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="weave"/> class.
        /// </summary>
        public weave() : base(
            key: ConstKey,
            description: ConstDescription,
            inputs: ConstInputs,
            outputs: ConstOutputs,
            sliceThreading: ConstSliceThreading,
            timeline: ConstTimeline,
            commands: ConstCommands,
            optionDefinitions: OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Enum first_field.
        /// </summary>
        public enum first_fieldEnum
        {
            /// <summary>
            /// The top.
            /// </summary>
            [Description("Set top field first")]
            top = 0,

            /// <summary>
            /// The top alias.
            /// </summary>
            [Description("Set top field first")]
            TopAlias = 0,

            /// <summary>
            /// The bottom.
            /// </summary>
            [Description("Set bottom field first")]
            bottom = 1,

            /// <summary>
            /// The bottom alias.
            /// </summary>
            [Description("Set bottom field first")]
            BottomAlias = 1,
        }

        /// <summary>
        /// Gets or sets first_field.
        /// </summary>
        /// <value>The first_field.</value>
        [Description("Set first field")]
        [DefaultValue(0)]
        public first_fieldEnum? first_field
        {
            // The option is kept as a plain int under the key "first_field"; this property only
            // converts between that int and first_fieldEnum.
            get
            {
                var val = Options.Int["first_field"];
                // A null stored value comes back as null, not as top. The cast does not validate,
                // so a stored 5 returns a first_fieldEnum of 5 that matches no member. Because
                // TopAlias and BottomAlias share the values 0 and 1, the result cannot tell a
                // member from its alias, and top == TopAlias is true.
                return val == null ? (first_fieldEnum?)null : (first_fieldEnum)val;
            }

            // Null is written as null, not as 0; TopAlias writes 0 exactly as top does, and
            // BottomAlias writes 1 exactly as bottom does.
            set => Options.Int["first_field"] = value == null ? (int?)null : (int)value;
        }
    }
}
