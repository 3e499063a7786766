/*
 * Describes the frame-selecting video filter with one video input, one video output and a single
 * integer option, which the step property reads and writes in the inherited Options store.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;

    /// <summary>
    /// Select one frame every N frames
    /// </summary>
    [Serializable]
    [SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1313:Parameter names must begin with lower-case letter", Justification = "Parameter name maps to the mediainfo")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "double", Justification = "Parameter name maps to the mediainfo")]
    public sealed class framestep : VideoFilterBase
    {
        /// <summary>
        /// Applied to the single step definition below.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;
        private const string ConstKey = "framestep";
        private const string ConstDescription = "Select one frame every N frames";
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, AllColorFormats) };
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Timeline support is switched on here, while slice threading and commands stay off. The
        /// three flags go to the base constructor positionally in this order.
        /// </summary>
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="framestep" /> class.
        /// </summary>
        public framestep()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("step", "set frame step", 1, ConstFlags1, 1, int.MaxValue),
        };

        /// <summary>
        /// Gets or sets 'step'.
        /// set frame step
        /// </summary>
        [Description("Set frame step")]
        [DefaultValue(1)]
        public int? step
        {
            // Returns the nullable int under the step key. The definition declares 1 as both the
            // default and the minimum, and int.MaxValue as the maximum. So a step of 3 selects one
            // frame out of every three, and 1 selects every frame.
            get
            {
                return this.Options.Int["step"];
            }

            // Stores the value as given under the same key. The range 1 to int.MaxValue is
            // declared in the definition and is not checked in this setter.
            set
            {
                this.Options.Int["step"] = value;
            }
        }
    }
}
