namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;

    /// <summary>
    /// Wraps the FFmpeg "telecine" filter: one default video input and one default video output,
    /// with slice threading, timeline and runtime commands all turned off.
    /// </summary>
    [Serializable]
    public sealed class telecine : VideoFilterBase
    {
        #region Constants
        // ReSharper disable InconsistentNaming
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "telecine";
        private const string ConstDescription = "Apply a telecine pattern";
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, new ColorFormats[] { }) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, new ColorFormats[] { }) };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        // ReSharper restore InconsistentNaming
        #endregion

        public telecine() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Shared by every instance and passed to the base constructor. first_field takes only 0 or
        /// 1 and defaults to 0. pattern has no default, so it stays null until it is set.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
            {
#pragma warning disable 618
                new OptionDefInt("first_field", "select first field", 0, ConstFlags1, 0, 1),
                new OptionDefString("pattern", @"pattern that describe for how many fields a frame is to be displayed", null, ConstFlags1),
#pragma warning restore 618
            };

        // ReSharper disable InconsistentNaming
        // ReSharper disable UnusedMember.Global
        #region Properties

        /// <summary>
        /// Select first field
        /// </summary>
        ///<remarks>
        ///Default value: 0
        ///</remarks>
        [Description("Select first field")]
        [DefaultValue(0)]
        public first_fieldEnum? first_field
        {
            // A null stored value reads back as null, meaning the option is unset. top and
            // TopAlias share 0, and bottom and BottomAlias share 1, so a value read back cannot
            // show which name was used to set it.
            get => (first_fieldEnum?)this.Options.Int["first_field"];
            set => this.Options.Int["first_field"] = (int?)value;
        }

        /// <summary>
        /// Pattern that describe for how many fields a frame is to be displayed
        /// </summary>
        ///<remarks>
        ///Default value: null
        ///</remarks>
        [Description("Pattern that describe for how many fields a frame is to be displayed")]
        [DefaultValue(null)]
        public string pattern
        {
            // The string is stored as given. This property does not check its format.
            get => this.Options.String["pattern"];
            set => this.Options.String["pattern"] = value;
        }

        #endregion

        /// <summary>
        /// The first_field value of the telecine filter.
        /// </summary>
        public enum first_fieldEnum
        {
            /// <summary>
            /// select top field first
            /// </summary>
            [Description("Select top field first")]
// ReSharper disable once InconsistentNaming
            top = 0,

            /// <summary>
            /// select top field first
            /// </summary>
            [Description("Select top field first")]
            TopAlias = 0,

            /// <summary>
            /// select bottom field first
            /// </summary>            
            [Description("Select bottom field first")]
            bottom = 1,

            /// <summary>
            /// select bottom field first
            /// </summary>            
            [Description("Select bottom field first")]
            BottomAlias = 1
        }
        // ReSharper restore UnusedMember.Global
        // ReSharper restore InconsistentNaming
    }
}
