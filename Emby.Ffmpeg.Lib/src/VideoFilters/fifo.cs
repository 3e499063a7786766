/*
 * Wraps the ffmpeg "fifo" video filter, which has no options. Its constants and an empty option
 * collection go straight to VideoFilterBase through the parameterless constructor.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;

    /// <summary>
    /// Class fifo.
    /// </summary>
    [Serializable]
    public sealed class fifo : VideoFilterBase
    {
        #region Avfilter Members

        #region Private Fields

        private const string ConstKey = "fifo";
        private const string ConstDescription = "Buffer input images and send them when they are requested";
        /// <summary>
        /// There is one default video input at index 0 that takes every format in AllColorFormats,
        /// and the output pin mirrors it, so this filter places no limit on color format.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, AllColorFormats) };
        /// <summary>
        /// All three capability flags are off: slice threading, timeline and commands are declared
        /// unsupported.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        #endregion Private Fields

        #endregion Avfilter Members

        #region Public Properties

        /// <summary>
        /// Gets the option defs.
        /// </summary>
        /// <value>The option defs.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="fifo"/> class.
        /// </summary>
        public fifo()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Constructors
    }
}
