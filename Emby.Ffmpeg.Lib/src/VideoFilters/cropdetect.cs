/*
 * Describes the cropdetect video filter. The timeline flag is true, and slice threading and
 * commands are false. Its pins accept the base class's AllColorFormats. There are six numeric
 * option definitions. limit is a float bounded to 0 through 1 with default 0.0941176. The five
 * integer options are each bounded to 0 through int.MaxValue. The typed properties reach these
 * options through the Float and Int stores under keys taken from nameof.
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
    /// The cropdetect class.
    /// Implements the <see cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />
    /// </summary>
    /// <seealso cref="Emby.Ffmpeg.Model.Features.Filters.VideoFilterBase" />
    [Serializable]
    public sealed class cropdetect : VideoFilterBase
    {
        #region Private Fields

        /// <summary>
        /// Unlike the other filters in these files, these flags combine VideoParam with
        /// FilteringParam. They apply to all six options.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.FilteringParam;
        private const string ConstKey = "cropdetect";
        private const string ConstDescription = "Auto-detect crop size";
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Timeline is set true for this filter, while the other two positional flags stay false.
        /// </summary>
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Each pin is built with a name and threadCount: 0 instead of an index argument. The
        /// format list comes from the base class.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin(
                name: "default",
                threadCount: 0,
                colorFormats: AllColorFormats)
        };

        /// <summary>
        /// Built the same way as the input pin, with identical arguments.
        /// </summary>
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin(
                name: "default",
                threadCount: 0,
                colorFormats: AllColorFormats)
        };

        #endregion Private Fields

        #region Public Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="cropdetect" /> class.
        /// </summary>
        public cropdetect() : base(ConstKey, ConstDescription,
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
            new OptionDefFloat(
                key: nameof(limit),
                description: "Threshold below which the pixel is considered black",
                defaultValue: 0.0941176f,
                flags: ConstFlags1,
                min: 0,
                max: 1),

            new OptionDefInt32(
                key: nameof(round),
                description: "Value by which the width/height should be divisible",
                defaultValue: 16,
                flags: ConstFlags1,
                min: 0,
                max: int.MaxValue),

            new OptionDefInt32(
                key: nameof(reset),
                description: "Recalculate the crop area after this many frames",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: int.MaxValue),

            new OptionDefInt32(
                key: nameof(skip),
                description: "Number of initial frames to skip",
                defaultValue: 2,
                flags: ConstFlags1,
                min: 0,
                max: int.MaxValue),

            new OptionDefInt32(
                key: nameof(reset_count),
                description: "Recalculate the crop area after this many frames",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: int.MaxValue),

            new OptionDefInt32(
                key: nameof(max_outliers),
                description: "Threshold count of outliers",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: int.MaxValue)
     };

        /// <summary>
        /// Gets or sets the limit.
        /// </summary>
        /// <value>The limit.</value>
        [Description("Threshold below which the pixel is considered black")]
        [DefaultValue(0.0941176)]
        public float? limit
        {
            // Backed by a float option whose definition limits it to the range 0 to 1. The
            // property itself does not check that range before storing.
            get => Options.Float[nameof(limit)];
            set => Options.Float[nameof(limit)] = value;
        }

        /// <summary>
        /// Gets or sets the round.
        /// </summary>
        /// <value>The round.</value>
        [Description("Value by which the width/height should be divisible")]
        [DefaultValue(16)]
        public int? round
        {
            // Default 16. The definition's lower bound is 0, so zero is an accepted value as far
            // as this table is concerned.
            get => Options.Int[nameof(round)];
            set => Options.Int[nameof(round)] = value;
        }

        /// <summary>
        /// Gets or sets the reset.
        /// </summary>
        /// <value>The reset.</value>
        [Description("Recalculate the crop area after this many frames")]
        [DefaultValue(0)]
        public int? reset
        {
            // Shares its description with reset_count, but it is a separate key. Setting one
            // leaves the other unchanged in the option store.
            get => Options.Int[nameof(reset)];
            set => Options.Int[nameof(reset)] = value;
        }

        /// <summary>
        /// Gets or sets the skip.
        /// </summary>
        /// <value>The skip.</value>
        [Description("Number of initial frames to skip")]
        [DefaultValue(2)]
        public int? skip
        {
            // Default 2, with a range of 0 to int.MaxValue.
            get => Options.Int[nameof(skip)];
            set => Options.Int[nameof(skip)] = value;
        }

        /// <summary>
        /// Gets or sets the reset count.
        /// </summary>
        /// <value>The reset count.</value>
        [Description("Recalculate the crop area after this many frames")]
        [DefaultValue(0)]
        public int? reset_count
        {
            // Separate key from reset, with the same default of 0 and the same range.
            get => Options.Int[nameof(reset_count)];
            set => Options.Int[nameof(reset_count)] = value;
        }

        /// <summary>
        /// Gets or sets the maximum outliers.
        /// </summary>
        /// <value>The maximum outliers.</value>
        [Description("Threshold count of outliers")]
        [DefaultValue(0)]
        public int? max_outliers
        {
            // Default 0, with the same 0 to int.MaxValue bounds as the other integer options.
            get => Options.Int[nameof(max_outliers)];
            set => Options.Int[nameof(max_outliers)] = value;
        }

        #endregion Public Properties


    }
}
