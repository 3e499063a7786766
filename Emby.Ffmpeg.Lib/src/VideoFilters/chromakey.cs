/*
 * Describes the chromakey filter, which turns a chosen color into transparency, to the video
 * filter framework. The constructor hands the constant key, description, default pins and the
 * slice-threading, timeline and command flags, with the static option definitions, to
 * VideoFilterBase. Its option properties store color, similarity, blend and yuv in the inherited
 * Options store under those names.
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
    public sealed class chromakey
        : VideoFilterBase
    {
        #region Enumerations

        #endregion Enumerations

        #region Constructors

        public chromakey()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region FFmpeg Filter Properties

        private const AvOptionFlags
            ConstFlags1 = AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_FILTERING_PARAM;

        private const string
            ConstKey = "chromakey";

        private const string
            ConstDescription = "Turns a certain color into transparency. Operates on YUV colors";

        /// <summary>
        /// The input pin and the output pin both take their pixel formats from
        /// NvencSupport.supportedPixelFormats(), so both declare the same format list.
        /// </summary>
        private static readonly InputPin[]
            ConstInputs = new InputPin[] {
                new VideoInputPin ("default", 0, NvencSupport.supportedPixelFormats())
    };

        private static readonly OutputPin[]
            ConstOutputs = new OutputPin[] {
                new VideoOutputPin ("default", 0, NvencSupport.supportedPixelFormats())
    };

        /// <summary>
        /// Slice threading and timeline support are declared on and runtime commands off; the
        /// constructor forwards these three flags to the base in that order.
        /// </summary>
        private const bool
            ConstSliceThreading = true;

        private const bool
            ConstTimeline = true;

        private const bool
            ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; }

        #endregion FFmpeg Filter Properties

        #region FFmpeg Options Properties

        [Description("Set the chromakey key color")]
        [DefaultValue(null)]
        public string color
        {
            get => Options.Color["color"];
            set => Options.Color["color"] = value;
        }

        [Description("Set the chromakey similarity value")]
        [DefaultValue(0.01d)]
        public float? similarity
        {
            get => Options.Float["similarity"];
            set => Options.Float["similarity"] = value;
        }

        [Description("Set the chromakey key blend value")]
        [DefaultValue(0d)]
        public float? blend
        {
            get => Options.Float["blend"];
            set => Options.Float["blend"] = value;
        }

        /// <summary>
        /// The option is nullable like the others, so a caller can leave it unset;
        /// DefaultValue(false) only documents the default.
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
