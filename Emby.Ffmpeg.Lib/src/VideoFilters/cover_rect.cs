/*
 * Describes the cover_rect video filter to the rest of the library. It has a fixed key and
 * description, one input pin and one output pin restricted to yuv420p and yuvj420p, and a static
 * table of two option definitions, all handed to the base constructor. The typed properties read
 * and write the instance's option store under the same keys the table declares. nameof keeps each
 * property name and its option key identical. mode is held as an integer and cast to and from
 * modeEnum, and cover is held as a string.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// The cover_rect class.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />
    [Serializable]
    public sealed class cover_rect : VideoFilterBase
    {
        #region Private Fields

        /// <summary>
        /// Shared by both option definitions and by both enum entries of mode, so changing it
        /// changes the flags of every option this filter declares.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "cover_rect";
        private const string ConstDescription = "Find and cover a user specified object";
        /// <summary>
        /// These three booleans reach the base constructor by position, in the order slice
        /// threading, timeline, commands. All three are false for this filter.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Single pin named "default" at index 0. Only the two 4:2:0 formats are listed, and the
        /// output pin below lists the same pair.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin(
                name: "default",
                index: 0,
                colorFormats: new[] {ColorFormats.yuv420p, ColorFormats.yuvj420p})
        };

        /// <summary>
        /// Mirrors the input pin's formats, so the output format list matches the input one.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin(
                name: "default",
                index: 0,
                colorFormats: new[] {ColorFormats.yuv420p, ColorFormats.yuvj420p})
        };

        #endregion Private Fields

        #region Public Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="cover_rect" /> class.
        /// </summary>
        public cover_rect() : base(ConstKey, ConstDescription,
            ConstInputs, ConstOutputs,
            ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefString(
                key: nameof(cover),
                description: "cover bitmap filename",
                defaultValue: null,
                flags:  ConstFlags1),

            new OptionDefEnum(
                key: nameof(mode),
                description: "set removal mode",
                defaultValue: 1,
                flags: ConstFlags1,
                min: 0,
                max: 1,
                type: null,
                values: new EnumValueCollection{
                    {0, nameof(modeEnum.cover), "cover area with bitmap", ConstFlags1 },
                    {1, nameof(modeEnum.blur), "blur area", ConstFlags1 }})
        };

        /// <summary>
        /// Gets or sets the cover.
        /// </summary>
        /// <value>The cover.</value>
        [Description("Cover bitmap filename")]
        // NoDefaultValue
        public string cover
        {
            // The key comes from nameof, so it stays equal to the "cover" key in
            // OptionDefinitions. Renaming the property renames the option key in both places
            // together.
            get => Options.String[nameof(cover)];
            set => Options.String[nameof(cover)] = value;
        }

        /// <summary>
        /// Gets or sets the mode.
        /// </summary>
        /// <value>The mode.</value>
        [Description("Set removal mode")]
        [DefaultValue(1)]
        public modeEnum? mode
        {
            // The option is stored as an int and cast to modeEnum?. The definition allows 0 to 1
            // with default 1, which maps to blur. A C# enum cast does not check range, so an
            // out-of-range stored integer would come back as an undefined modeEnum value.
            get => (modeEnum?)Options.Int[nameof(mode)];
            set => Options.Int[nameof(mode)] = (int?)value;
        }

        #endregion Public Properties

        #region Public Enums

        /// <summary>
        /// The explicit values 0 and 1 must stay equal to the integers in the mode definition's
        /// EnumValueCollection, because the property converts between the two by plain casts.
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// The cover value
            /// </summary>
            [Description("Cover area with bitmap")]
            cover = 0,

            /// <summary>
            /// The blur value
            /// </summary>
            [Description("Blur area")]
            blur = 1,
        }

        #endregion Public Enums

    }
}
