/*
 * Describes the ffmpeg copy filter, which passes video from its one input pin to its one output
 * pin unchanged. It declares no option properties, and none of slice threading, timeline support
 * or runtime commands.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using Ffmpeg.Model.Features.Filters;
    using Ffmpeg.Model.Features.Filters.Pins;
    using Ffmpeg.Model.Options.Collections;

    [Serializable]
    public sealed class copy : VideoFilterBase
    {
        #region Variables

        private const string ConstKey = "copy";
        private const string ConstDescription = "Copy the input video unchanged to the output";
        private static readonly InputPin[] ConstInputs = {new VideoInputPin()};
        private static readonly OutputPin[] ConstOutputs = {new VideoOutputPin()};
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        #endregion Variables

        #region Constructors

        /// <summary>
        /// Passes the static key, description, pins and the three false capability flags to
        /// VideoFilterBase in its fixed positional order, followed by OptionDefinitions.
        /// </summary>
        public copy() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs,
            ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Properties
        
        public static OptionDefCollection OptionDefinitions { get; }
        
        #endregion Properties
    }
}
