/*
 * Describes the doubleweave filter: one video input and one output listing the same grey formats,
 * slice threading on, timeline and commands off, and a single first_field option. The constructor
 * hands these to VideoFilterBase. The first_field property converts between the nested
 * first_fieldEnum and the integer held in the inherited Options store.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Ffmpeg.Model.Options.Definitions.EnumDefinitionTypes;
    using Emby.Ffmpeg.Model.Options.Property.Types;

    using Emby.Media.Model.Enums;

    /// <summary>
    /// Weaves input video fields into double number of frames.
    /// <para>Options:</para>
    /// <para>first_field: set first field.</para>
    /// <para>Available values: top or t (default), set top field first; bottom or b, set bottom field first.</para>
    /// </summary>
    [Serializable]
    public sealed class doubleweave : VideoFilterBase
    {
        #region Constants

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filtering;

        private const string ConstKey = "doubleweave";

        private const string ConstDescription = "Weave input video fields into double number of frames";

        private static readonly InputPin[] ConstInputs =
            {
                new VideoInputPin(
                    "default",
                    0,
                    new ColorFormats[] { ColorFormats.Gray8, ColorFormats.Gray9, ColorFormats.Gray9 })
            };

        private static readonly OutputPin[] ConstOutputs =
            {
                new VideoOutputPin(
                    "default",
                    0, 
                    new ColorFormats[] { ColorFormats.Gray8, ColorFormats.Gray9, ColorFormats.Gray9 })
            };

        /// <summary>
        /// Switched on, unlike the other two switches; it reaches the base constructor as the first
        /// of three positional bools.
        /// </summary>
        private const bool ConstSliceThreading = true;

        private const bool ConstTimeline = false;

        private const bool ConstCommands = false;

        #endregion

        #region Constructors

        public doubleweave()
            : base(
                ConstKey,
                ConstDescription,
                ConstInputs,
                ConstOutputs,
                ConstSliceThreading,
                ConstTimeline,
                ConstCommands,
                OptionDefinitions)
        {
        }

        #endregion

        #region Properties

        #region Static Properties

        /// <summary>
        ///     Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
                                                                           {
                                                                               new OptionDefEnum<first_fieldEnum>("first_field", "set first field", (int)first_fieldEnum.top, ConstFlags1, 0, 1),
                                                                           };

        #endregion

        #region Configured Properties

        /// <summary>
        /// Range 0 to 1 with default (int)first_fieldEnum.top, which is 0 and matches
        /// DefaultValue(0).
        /// </summary>
        [Description("Set first field")]
        [DefaultValue(0)]
        public first_fieldEnum? first_field
        {
            get
            {
                // Cast from the stored integer: 0 compares equal to both top and t, and 1 to both
                // bottom and b.
                return (first_fieldEnum?)this.Options.Int[nameof(first_field)];
            }

            set
            {
                // Setting first_fieldEnum.b stores 1, exactly as setting bottom does.
                this.Options.Int[nameof(first_field)] = (int?)value;
            }
        }

        #region Nested type: first_fieldEnum

        /// <summary>
        /// Each name has a one-letter alias with the same value, so the enum has four names but
        /// only two values. Which name ToString shows for 0 or 1 is not fixed, so compare values,
        /// not names.
        /// </summary>
        public enum first_fieldEnum
        {
            [Description("Set top field first")]
            top = 0, 

            [Description("Set top field first")]
            t = 0, 

            [Description("Set bottom field first")]
            bottom = 1, 

            [Description("Set bottom field first")]
            b = 1, 
        }

        #endregion

        #endregion
        #endregion
    }
}
