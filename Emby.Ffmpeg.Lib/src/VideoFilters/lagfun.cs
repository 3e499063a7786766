/*
 * Describes the video filter keyed "lagfun" as a typed object with two nullable settings that read
 * and write the inherited Options store. It forwards its key, description, pins, definitions and
 * capability flags to the base class in a fixed order.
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
    public sealed class lagfun : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "lagfun";

        private const string ConstDescription = "Slowly update darker pixels";

        private static readonly InputPin[] ConstInputs;

        private static readonly OutputPin[] ConstOutputs;

        /// <summary>
        /// Slice threading and timeline are on and commands are off; these three keep their
        /// positional order in the base call.
        /// </summary>
        private const bool ConstSliceThreading = true;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        public lagfun()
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
        ///   Gets or sets the Set decay.
        /// </summary>
        [Description("Set decay")]
        [DefaultValue(0.95)]
        public float? decay
        {
            // Stored as a float in the Float collection, while the attribute default 0.95 is
            // written as a double literal.
            get => this.Options.Float["decay"];
            set => this.Options.Float["decay"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set what planes to filter.
        /// </summary>
        [Description("Set what planes to filter")]
        [DefaultValue(null)]
        public string planes
        {
            // Here planes is a string held in the String collection, not an integer as in kirsch
            // and limiter, so callers pass it as text.
            get => this.Options.String["planes"];
            set => this.Options.String["planes"] = value;
        }
    }
}
