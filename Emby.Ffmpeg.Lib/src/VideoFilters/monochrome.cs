/*
 * Describes the FFmpeg monochrome filter, which converts video to gray using a custom color
 * filter, with one video input and one output. Its constants go to VideoFilterBase. The four float
 * properties cb, cr, size and high read and write same-named entries through Options.Float, with
 * defaults shown only in their attributes.
 */
#region

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using Emby.Ffmpeg.Model.Options.Indexers;
using Emby.Media.Model.Types;
using System.ComponentModel;

#endregion

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Sealed, and holds no option state of its own.
    /// </summary>
    [Serializable]
    public sealed class monochrome : VideoFilterBase
    {
        #region Constuctors

        /// <summary>
        /// Every instance passes the same constants and the same empty OptionDefinitions collection
        /// to the base.
        /// </summary>
        public monochrome()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
                   ConstCommands, OptionDefinitions)
        {
        }

        #endregion

        #region Fields

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "monochrome";
        private const string ConstDescription = "Convert video to gray using custom color filter";
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("default", 0, AllColorFormats)
        };
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, AllColorFormats)
        };
        /// <summary>
        /// Slice threading is true here, unlike the metadata and minterpolate filters. The order of
        /// the three bools matters because the base receives them positionally.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;
        /// <summary>
        /// The collection is empty, so the float options are tied to the filter only by the key
        /// strings in their property accessors.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        #endregion

        #region Properties

        #region cb
        
        /// <summary>
        /// Set the chroma blue spot
        /// </summary>
        [Description("Set the chroma blue spot")][DefaultValue(0)]
        public float? cb { get => Options.Float["cb"]; set => Options.Float["cb"] = value; }

        #endregion

        #region cr
        
        /// <summary>
        /// Set the chroma red spot
        /// </summary>
        [Description("Set the chroma red spot")][DefaultValue(0)]
        public float? cr { get => Options.Float["cr"]; set => Options.Float["cr"] = value; }

        #endregion

        #region size
        
        /// <summary>
        /// Set the color filter size
        /// </summary>
        [Description("Set the color filter size")][DefaultValue(1)]
        public float? size { get => Options.Float["size"]; set => Options.Float["size"] = value; }

        #endregion

        #region high
        
        /// <summary>
        /// Set the highlights strength
        /// </summary>
        [Description("Set the highlights strength")][DefaultValue(0)]
        public float? high { get => Options.Float["high"]; set => Options.Float["high"] = value; }

        #endregion

        #endregion
    }
}
