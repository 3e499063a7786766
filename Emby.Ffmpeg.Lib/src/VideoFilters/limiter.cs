/*
 * Describes the video filter keyed "limiter" as a typed object with three integer settings. Each
 * setting is a nullable property backed by the Int collection of the inherited Options store under
 * a key equal to its name. The constructor forwards the key, description, static pins, definitions
 * and capability flags to the base class, with slice threading and timeline support on.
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
    public sealed class limiter : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "limiter";

        private const string ConstDescription = "Limit pixels components to the specified range";

        private static readonly InputPin[] ConstInputs;

        private static readonly OutputPin[] ConstOutputs;

        /// <summary>
        /// The order of these bool arguments to the base constructor must stay fixed.
        /// </summary>
        private const bool ConstSliceThreading = true;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        public limiter()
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
        ///   Gets or sets the Set min value.
        /// </summary>
        [Description("Set min value")]
        [DefaultValue(0)]
        public int? min
        {
            // The attribute defaults, 0 here and 65535 for max, together span every value an
            // unsigned 16-bit number can hold.
            get => this.Options.Int["min"];
            set => this.Options.Int["min"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set max value.
        /// </summary>
        [Description("Set max value")]
        [DefaultValue(65535)]
        public int? max
        {
            get => this.Options.Int["max"];
            set => this.Options.Int["max"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set planes.
        /// </summary>
        [Description("Set planes")]
        [DefaultValue(15)]
        public int? planes
        {
            // Uses the Int collection with an attribute default of 15, unlike the string planes in
            // lagfun.
            get => this.Options.Int["planes"];
            set => this.Options.Int["planes"] = value;
        }
    }
}
