/*
 * Declares the vif filter, which compares two video streams: it has two input pins, main and
 * reference, one output pin, all for all color formats, and no options. Slice threading and
 * timeline are enabled.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters {
    using System;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Malformed;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Enums;


    [Serializable]
    public sealed class vif : VideoFilterBase {

        #region Fields

        private const string ConstKey = "vif";
        private const string ConstDescription = "Calculate the VIF between two video streams";
        /// <summary>
        /// Pin indexes 0 and 1 set the order of the inputs, so main is the first stream connected
        /// and reference the second.
        /// </summary>
        private static readonly InputPin[] ConstInputs = { new VideoInputPin("main", 0, AllColorFormats), new VideoInputPin("reference", 1, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = { new VideoOutputPin("default", 0, AllColorFormats) };
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        #endregion Fields


        #region Constructors

        public vif() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions) { }

        #endregion Constructors


        #region Properties

        /// <summary>
        /// The empty array yields a collection with no options, which the constructor still passes
        /// to the base.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection(
            new OptionDef[] {
            }
        );

        #endregion Properties
    }
}
