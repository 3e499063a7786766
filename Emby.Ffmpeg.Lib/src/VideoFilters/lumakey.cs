/*
 * Describes the video filter keyed "lumakey" as a typed object with three double settings:
 * threshold, tolerance and softness. Each setting is a nullable property that reads and writes the
 * Double collection of the inherited Options store under a key equal to its name. The constructor
 * passes the class constants, the static pins and the definition set to the base class in a fixed
 * positional order. Slice threading and timeline support are on, and commands are off.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;

    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    using MediaBrowser.Model.Extensions;

    [Serializable]
    public sealed class lumakey : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "lumakey";

        private const string ConstDescription = "Turns a certain luma into transparency";

        private static readonly InputPin[] ConstInputs;

        private static readonly OutputPin[] ConstOutputs;

        private const bool ConstSliceThreading = true;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        public lumakey()
            : base(
                ConstKey,
                ConstDescription,
                ConstInputs,
                ConstOutputs,
                ConstSliceThreading,
                ConstTimeline,
                ConstCommands,
                OptionDefinitions)
        {
        }

        /// <summary>
        ///   Gets the Option Definitions.
        /// </summary>
        public new static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        ///   Gets or sets the Set the threshold value.
        /// </summary>
        [Description("Set the threshold value")]
        [DefaultValue(0)]
        public double? threshold
        {
            // Attribute default is 0; all three settings here are kept as double, not as float as
            // in kirsch or lagfun.
            get => this.Options.Double["threshold"];
            set => this.Options.Double["threshold"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set the tolerance value.
        /// </summary>
        [Description("Set the tolerance value")]
        [DefaultValue(0.01)]
        public double? tolerance
        {
            // Attribute default is 0.01, the only nonzero default among the three settings.
            get => this.Options.Double["tolerance"];
            set => this.Options.Double["tolerance"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set the softness value.
        /// </summary>
        [Description("Set the softness value")]
        [DefaultValue(0)]
        public double? softness
        {
            // Attribute default is 0, the same as threshold.
            get => this.Options.Double["softness"];
            set => this.Options.Double["softness"] = value;
        }
    }
}
