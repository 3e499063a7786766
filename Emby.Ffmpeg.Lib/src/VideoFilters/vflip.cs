/*
 * Declares the vflip filter as a fixed catalogue entry: constants give its key, description, one
 * input and one output pin that accept all color formats, and three capability flags, and the
 * constructor hands them with an empty option list to VideoFilterBase.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters {
    using System;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;


    [Serializable]
    public sealed class vflip : VideoFilterBase {

        #region Fields

        private const string ConstKey = "vflip";
        private const string ConstDescription = "Flip the input video vertically";
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, AllColorFormats) };
        /// <summary>
        /// The three booleans reach the base constructor by position, so their order in the call
        /// must match its parameters; a swap would still compile.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        #endregion Fields


        #region Constructors

        public vflip() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #endregion Constructors


        #region Properties

        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #endregion Properties
    }
}
