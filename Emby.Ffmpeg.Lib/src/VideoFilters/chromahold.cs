/*
 * Describes the chromahold filter, which turns a color range gray, to the video filter framework.
 * The constructor passes the constant key, description, default pins and flags, with the static
 * option definitions, to VideoFilterBase. Four properties map color, similarity, blend and yuv
 * onto typed entries of the inherited Options store: one color, two floats and one bool.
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
    public sealed class chromahold
        : VideoFilterBase
    {
        #region Enumerations

        #endregion Enumerations

        #region Constructors

        public chromahold()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region FFmpeg Filter Properties

        private const AvOptionFlags
            ConstFlags1 = AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_FILTERING_PARAM;

        private const string
            ConstKey = "chromahold";

        private const string
            ConstDescription = "Turns a certain color range into gray";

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
        /// The key color is a plain string held in the Options Color collection, with no conversion
        /// in this class; the yuv option says whether it is given as YUV or RGB.
        /// </summary>
        [Description("Set the chromahold key color")]
        [DefaultValue(null)]
        public string color
        {
            get => Options.Color["color"];
            set => Options.Color["color"] = value;
        }

        /// <summary>
        /// The documented defaults, 0.01 here and 0 for blend, are attribute metadata; the
        /// attributes themselves write nothing into Options.
        /// </summary>
        [Description("Set the chromahold similarity value")]
        [DefaultValue(0.01d)]
        public float? similarity
        {
            get => Options.Float["similarity"];
            set => Options.Float["similarity"] = value;
        }

        [Description("Set the chromahold blend value")]
        [DefaultValue(0d)]
        public float? blend
        {
            get => Options.Float["blend"];
            set => Options.Float["blend"] = value;
        }

        /// <summary>
        /// The value is stored through the Bool collection as bool?, so callers see null, false and
        /// true as three distinct states.
        /// </summary>
        [Description("Color parameter is in yuv instead of rgb")]
        [DefaultValue(false)]
        public bool? yuv
        {
            get => Options.Bool["yuv"];
            set => Options.Bool["yuv"] = value;
        }

        #endregion FFmpeg Options Properties
    }
}
