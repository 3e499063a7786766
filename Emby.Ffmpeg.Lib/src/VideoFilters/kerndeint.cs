/*
 * Describes the video filter keyed "kerndeint" as a typed object with five settings, one integer
 * and four booleans. Each setting is a nullable property that reads and writes the inherited
 * Options store under a key equal to its own name. The constructor passes the class constants, the
 * static pin arrays and the definition set to the base class in a fixed positional order. Slice
 * threading, timeline and command support are all declared off.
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
    public sealed class kerndeint : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "kerndeint";

        private const string ConstDescription = "Apply kernel deinterlacing to the input";

        private static readonly InputPin[] ConstInputs;

        private static readonly OutputPin[] ConstOutputs;

        /// <summary>
        /// These are three adjacent bool arguments to the base constructor; reordering them
        /// compiles but swaps their meaning.
        /// </summary>
        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = false;

        private const bool ConstCommands = false;

        public kerndeint()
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
        [Description("Set the threshold")]
        [DefaultValue(10)]
        public int? thresh
        {
            // Integer option kept in the Int collection; the DefaultValue of 10 is metadata on the
            // property, and the getter does not write it.
            get => this.Options.Int["thresh"];
            set => this.Options.Int["thresh"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set the map.
        /// </summary>
        [Description("Set the map")]
        [DefaultValue(false)]
        public bool? map
        {
            // The four boolean options share the Bool collection, each under its own literal key,
            // so the key strings, not the property names, decide which option is read or set.
            get => this.Options.Bool["map"];
            set => this.Options.Bool["map"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set the order.
        /// </summary>
        [Description("Set the order")]
        [DefaultValue(false)]
        public bool? order
        {
            get => this.Options.Bool["order"];
            set => this.Options.Bool["order"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set sharpening.
        /// </summary>
        [Description("Set sharpening")]
        [DefaultValue(false)]
        public bool? sharp
        {
            get => this.Options.Bool["sharp"];
            set => this.Options.Bool["sharp"] = value;
        }

        /// <summary>
        ///   Gets or sets the Set twoway.
        /// </summary>
        [Description("Set twoway")]
        [DefaultValue(false)]
        public bool? twoway
        {
            get => this.Options.Bool["twoway"];
            set => this.Options.Bool["twoway"] = value;
        }
    }
}
