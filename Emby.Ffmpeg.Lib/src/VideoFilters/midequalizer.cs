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
    /// Typed description of the FFmpeg "midequalizer" filter, with two video inputs and one output.
    /// OptionDefinitions is empty, so "planes" is reached only by name through the Options store,
    /// and its default of 15 appears only in the attribute.
    /// </summary>
    [Serializable]
    public sealed class midequalizer : VideoFilterBase
    {
        #region Constuctors

        public midequalizer()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline,
                   ConstCommands, OptionDefinitions)
        {
        }

        #endregion

        #region Fields

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;
        private const string ConstKey = "midequalizer";
        private const string ConstDescription = "Apply Midway Equalization";
        private static readonly InputPin[] ConstInputs =
        {
            new VideoInputPin("in0", 0, AllColorFormats),
            new VideoInputPin("in1", 1, AllColorFormats)
        };
        private static readonly OutputPin[] ConstOutputs =
        {
            new VideoOutputPin("default", 0, AllColorFormats)
        };
        /// <summary>
        /// Timeline support is on, so the filter can be toggled per frame; there is no slice
        /// threading and there are no runtime commands.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
        };

        #endregion

        #region Properties

        #region planes

        /// <summary>
        /// Set planes
        /// </summary>
        [Description("Set planes")][DefaultValue(15)]
        public int? planes { get => Options.Int["planes"]; set => Options.Int["planes"] = value; }

        #endregion

        #endregion
    }
}
