/*
 * Describes the ffmpeg convolve filter, which takes two video streams and yields one video output.
 * The main stream enters at index 0 and the impulse stream at index 1. Its three options, planes,
 * impulse and noise, are read and written through the inherited Options store. Impulse is cast
 * between the stored int and impulseEnum.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using Model.Enums;
    using Ffmpeg.Model.Features.Filters;
    using Ffmpeg.Model.Features.Filters.Pins;
    using Ffmpeg.Model.Options.Collections;
    using Ffmpeg.Model.Options.Definitions;

    [Serializable]
    public sealed class convolve : VideoFilterBase
    {
        #region Variables

        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;
        private const string ConstKey = "convolve";
        private const string ConstDescription = "Convolve first video stream with second video stream";
        /// <summary>
        /// The two inputs are told apart by name and index: main at 0, impulse at 1.
        /// </summary>
        private static readonly InputPin[] ConstInputs = {new VideoInputPin("main", 0), new VideoInputPin("impulse", 1)};
        private static readonly OutputPin[] ConstOutputs = {new VideoOutputPin()};
        /// <summary>
        /// Slice threading is declared, while timeline support and runtime commands are not.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        #endregion Variables

        #region Constructors

        public convolve() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs,
            ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion Constructors

        #region Properties
        public static OptionDefCollection OptionDefinitions { get; }
        
        [Description("Set planes to convolve")]
        [DefaultValue(7)]
        public int? planes
        {
            get => Options.Int["planes"];
            set => Options.Int["planes"] = value;
        }
        
        /// <summary>
        /// The default 1 selects all. Null stays null through the cast, and a stored int other than
        /// 0 or 1 becomes an unnamed impulseEnum value.
        /// </summary>
        [Description("When to process impulses")]
        [DefaultValue(1)]
        public impulseEnum? impulse
        {
            get => (impulseEnum?) Options.Int["impulse"];
            set => Options.Int["impulse"] = (int?) value;
        }
        
        [Description("Set noise")]
        [DefaultValue(0.0000001)]
        public float? noise
        {
            get => Options.Float["noise"];
            set => Options.Float["noise"] = value;
        }

        public enum impulseEnum
        {
            [Description("Process only first impulse, ignore rest")] first = 0,
            [Description("Process all impulses")] all = 1
        }
        
        #endregion Properties
    }
}
