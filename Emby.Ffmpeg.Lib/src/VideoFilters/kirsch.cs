/*
 * Describes the video filter keyed "kirsch" as a typed object with one integer setting and two
 * float settings. Each setting is a nullable property backed by the inherited Options store under
 * a key equal to its name. The constructor forwards the key, description, static pins, definition
 * set and capability flags to the base class. Slice threading and timeline support are declared
 * on, and commands are off.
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
    public sealed class kirsch : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "kirsch";

        private const string ConstDescription = "Apply kirsch operator";

        private static readonly InputPin[] ConstInputs;

        private static readonly OutputPin[] ConstOutputs;

        /// <summary>
        /// Passed as the fifth and sixth base arguments; the bool order must stay slice threading,
        /// then timeline, then commands.
        /// </summary>
        private const bool ConstSliceThreading = true;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        public kirsch()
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
        ///   Gets or sets the Set planes to filter.
        /// </summary>
        [Description("Set planes to filter")]
        [DefaultValue(15)]
        public int? planes
        {
            // Integer option held in the Int collection, with a default of 15 according to its
            // attribute.
            get => this.Options.Int["planes"];
            set => this.Options.Int["planes"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set scale.
        /// </summary>
        [Description("Set scale")]
        [DefaultValue(1)]
        public float? scale
        {
            // Both scale and delta go through the Float collection, so their values are single
            // precision; their attribute defaults are 1 and 0.
            get => this.Options.Float["scale"];
            set => this.Options.Float["scale"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set delta.
        /// </summary>
        [Description("Set delta")]
        [DefaultValue(0)]
        public float? delta
        {
            get => this.Options.Float["delta"];
            set => this.Options.Float["delta"] = value;
        }
    }
}
