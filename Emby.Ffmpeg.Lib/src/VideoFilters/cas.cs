/*
 * Describes the cas sharpening filter to the video filter framework. The constructor hands the
 * constant key, description, pins and capability flags to VideoFilterBase. Two properties read and
 * write the "strength" float entry and the "planes" string entry of the inherited Options store.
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
    public sealed class cas
        : VideoFilterBase
    {
        #region Enumerations

        #endregion Enumerations

        #region Constructors

        public cas()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region FFmpeg Filter Properties

        private const AvOptionFlags
            ConstFlags1 = AvOptionFlags.AV_OPT_FLAG_VIDEO_PARAM | AvOptionFlags.AV_OPT_FLAG_FILTERING_PARAM;

        private const string
            ConstKey = "cas";

        private const string
            ConstDescription = "Contrast Adaptive Sharpen";

        /// <summary>
        /// A single pin named "default" at index 0. Its pixel format list comes from
        /// NvencSupport.supportedPixelFormats(), which is called once, when the static fields are
        /// initialized.
        /// </summary>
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

        [Description("Set the sharpening strength")]
        [DefaultValue(0d)]
        public float? strength
        {
            get => Options.Float["strength"];
            set => Options.Float["strength"] = value;
        }

        /// <summary>
        /// planes is passed through as a raw string with no parsing in this class, and its
        /// documented default is null rather than a value.
        /// </summary>
        [Description("Set what planes to filter")]
        [DefaultValue(null)]
        public string planes
        {
            get => Options.String["planes"];
            set => Options.String["planes"] = value;
        }

        #endregion FFmpeg Options Properties
    }
}
