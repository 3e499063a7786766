/*
 * Declares the vfrdet filter the same way: key, description, one input and one output pin for all
 * color formats, and all three capability flags false, passed with no options to VideoFilterBase.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters {
    using System;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;


    [Serializable]
    public sealed class vfrdet : VideoFilterBase {

        #region Fields

        private const string ConstKey = "vfrdet";
        private const string ConstDescription = "Variable frame rate detect filter";
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("default", 0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, AllColorFormats) };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        #endregion Fields


        #region Constructors

        public vfrdet() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #endregion Constructors


        #region Properties

        /// <summary>
        /// Static property initializers run before any instance exists, so this collection is ready
        /// when the constructor passes it, and every instance receives the same empty collection
        /// object.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection();

        #endregion Properties
    }
}
