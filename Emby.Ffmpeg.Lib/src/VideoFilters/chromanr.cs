/*
 * Describes the chromanr chroma noise reduction filter to the video filter framework. Constants
 * supply the key, description, default pins and flags, and the constructor forwards them, with the
 * static option definitions, to VideoFilterBase. Nine properties expose the options: four float
 * thresholds, four int sizes and steps, and the distance type, which is stored as an integer
 * through a cast to and from distanceEnum.
 */
using Emby.Ffmpeg.Model;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class chromanr
        : VideoFilterBase
    {
        #region Enumerations

        /// <summary>
        /// manhattan and euclidean map to 0 and 1, the integers stored under "distance"; the
        /// documented default, manhattan, is stored as 0.
        /// </summary>
        public enum distanceEnum
        {
            [Description("The manhattan value")]
            manhattan = 0,
            [Description("The euclidean value")]
            euclidean = 1
        }

        #endregion Enumerations

        #region Constructors

        public chromanr()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region FFmpeg Filter Properties

        private const AvOptionFlags
            ConstFlags1 = AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_FILTERING_PARAM;

        private const string
            ConstKey = "chromanr";

        private const string
            ConstDescription = "Reduce chrominance noise";

        private static readonly InputPin[]
            ConstInputs = new InputPin[] {
                new VideoInputPin ("default", 0, NvencSupport.supportedPixelFormats())
    };

        private static readonly OutputPin[]
            ConstOutputs = new OutputPin[] {
                new VideoOutputPin ("default", 0, NvencSupport.supportedPixelFormats())
    };

        private const bool
            ConstSliceThreading = true;

        private const bool
            ConstTimeline = true;

        private const bool
            ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; }

        #endregion FFmpeg Filter Properties

        #region FFmpeg Options Properties

        /// <summary>
        /// thres defaults to 30, while threy, threu and threv each default to 200, according to
        /// their DefaultValue attributes.
        /// </summary>
        [Description("Set y+u+v threshold")]
        [DefaultValue(30d)]
        public float? thres
        {
            get => Options.Float["thres"];
            set => Options.Float["thres"] = value;
        }

        /// <summary>
        /// The documented defaults give a size of 5 by 5 and a step of 1 by 1. Sizes and steps are
        /// plain int? values, and this class does not range-check them.
        /// </summary>
        [Description("Set horizontal size")]
        [DefaultValue(5)]
        public int? sizew
        {
            get => Options.Int["sizew"];
            set => Options.Int["sizew"] = value;
        }

        [Description("Set vertical size")]
        [DefaultValue(5)]
        public int? sizeh
        {
            get => Options.Int["sizeh"];
            set => Options.Int["sizeh"] = value;
        }

        [Description("Set horizontal step")]
        [DefaultValue(1)]
        public int? stepw
        {
            get => Options.Int["stepw"];
            set => Options.Int["stepw"] = value;
        }

        [Description("Set vertical step")]
        [DefaultValue(1)]
        public int? steph
        {
            get => Options.Int["steph"];
            set => Options.Int["steph"] = value;
        }

        [Description("Set y threshold")]
        [DefaultValue(200d)]
        public float? threy
        {
            get => Options.Float["threy"];
            set => Options.Float["threy"] = value;
        }

        [Description("Set u threshold")]
        [DefaultValue(200d)]
        public float? threu
        {
            get => Options.Float["threu"];
            set => Options.Float["threu"] = value;
        }

        [Description("Set v threshold")]
        [DefaultValue(200d)]
        public float? threv
        {
            get => Options.Float["threv"];
            set => Options.Float["threv"] = value;
        }

        /// <summary>
        /// DefaultValue(distanceEnum.manhattan) documents the default; the attribute itself stores
        /// nothing.
        /// </summary>
        [Description("Set distance type")]
        [DefaultValue(distanceEnum.manhattan)]
        public distanceEnum? distance
        {
            // A stored 1 reads back as euclidean and null stays null; the setter casts the enum
            // back to int? before storing.
            get => (distanceEnum?)Options.Int["distance"];
            set => Options.Int["distance"] = (int?)value;
        }

        #endregion FFmpeg Options Properties
    }
}
