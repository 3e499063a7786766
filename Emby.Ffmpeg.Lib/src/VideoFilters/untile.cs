/*
 * Describes the ffmpeg untile filter, which splits a frame into a sequence of frames. It has a
 * single option, the grid layout, given as an image size. Its constants, empty pin arrays and
 * one-entry option table go to VideoFilterBase, and the layout property maps onto
 * Options.ImageSize.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;
    using MediaBrowser.Model.Entities;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [Serializable]
    public sealed class untile : VideoFilterBase
    {
        // Flags
        // - AV_OPT_FLAG_VIDEO_PARAM
        // - AV_OPT_FLAG_FILTERING_PARAM
        private const AvOptionFlags ConstFlags1 =
            AvOptionFlags.VideoParam |
            AvOptionFlags.Filtering;

        // Overrides AVFilter
        // - Name: untile
        // - Description: Untile a frame into a sequence of frames
        // - Inputs:
        //   - default (V->V) (dynamic)
        // - Outputs:
        //   - default (V->V) (dynamic)
        // - Slice threading: No
        // - Timeline support: No
        private const string ConstKey = "untile";
        private const string ConstDescription = "Untile a frame into a sequence of frames";

        private static readonly InputPin[] ConstInputs =
        {
        };

        private static readonly OutputPin[] ConstOutputs =
        {
        };

        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public untile()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// OptionDefImageSize takes no bounds and defaults to null, so unlike the numeric options
        /// in the other filters, no range is declared here.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefImageSize("layout", "Set grid size", null, ConstFlags1),
            };

        /// <summary>
        /// The property uses System.Drawing's nullable Size, matching the image-size indexer, and
        /// its DefaultValue(null) mirrors the table's null default.
        /// </summary>
        [Description("Set grid size")]
        [DefaultValue(null)]
        public Size? layout
        {
            get => Options.ImageSize["layout"];
            set => Options.ImageSize["layout"] = value;
        }
    }
}
