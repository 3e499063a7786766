/*
 * Describes the fast simple post-processing video filter, with one video input, one output and
 * timeline support on. A static table of four option definitions uses the same names as the keys
 * in the nullable properties. The three integer options go through the Int accessor and
 * use_bframe_qp goes through Bool. Each property passes values straight to or from the inherited
 * Options store.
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
    /// Apply Fast Simple Post-processing filter
    /// </summary>
    [Serializable]
    [SuppressMessage("StyleCop.CSharp.AlignmentRules", "SA1313:Parameter names must begin with lower-case letter", Justification = "Parameter name maps to the mediainfo")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "double", Justification = "Parameter name maps to the mediainfo")]
    public sealed class fspp : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.VideoParam;
        private const string ConstKey = "fspp";
        private const string ConstDescription = "Apply Fast Simple Post-processing filter";
        private static readonly InputPin[] ConstInputs = new InputPin[] { new VideoInputPin("default", 0, AllColorFormats) };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[] { new VideoOutputPin("default", 0, AllColorFormats) };
        private const bool ConstSliceThreading = false;
        /// <summary>
        /// Timeline is the only one of the three capability flags set to true for this filter.
        /// </summary>
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="fspp" /> class.
        /// </summary>
        public fspp()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt("quality", "set quality", 4, ConstFlags1, 0, 6),
            new OptionDefInt("qp", "force a constant quantizer parameter", 0, ConstFlags1, 0, 63),
            new OptionDefInt("strength", "set filter strength", 0, ConstFlags1, (-15), 32),
            new OptionDefBool("use_bframe_qp", "use B-frames' QP", false, ConstFlags1),
        };

        /// <summary>
        /// Gets or sets 'quality'.
        /// set quality
        /// </summary>
        [Description("Set quality")]
        [DefaultValue(4)]
        public int? quality
        {
            // Reads quality, which the definition limits to 0 through 6 with a default of 4.
            get
            {
                return this.Options.Int["quality"];
            }

            // Stores quality unchanged; the 0 to 6 bounds are kept only in the definition table.
            set
            {
                this.Options.Int["quality"] = value;
            }
        }

        /// <summary>
        /// Gets or sets 'qp'.
        /// force a constant quantizer parameter
        /// </summary>
        [Description("Force a constant quantizer parameter")]
        [DefaultValue(0)]
        public int? qp
        {
            // Reads qp. The definition range is 0 to 63, and its default of 0 matches the
            // DefaultValue attribute.
            get
            {
                return this.Options.Int["qp"];
            }

            set
            {
                this.Options.Int["qp"] = value;
            }
        }

        /// <summary>
        /// Gets or sets 'strength'.
        /// set filter strength
        /// </summary>
        [Description("Set filter strength")]
        [DefaultValue(0)]
        public int? strength
        {
            // Reads strength, the only option here whose declared range goes below zero: -15 up to
            // 32, with a default of 0.
            get
            {
                return this.Options.Int["strength"];
            }

            // The setter does no clamping, so a value outside -15 to 32 is handed to the Int store
            // as given.
            set
            {
                this.Options.Int["strength"] = value;
            }
        }

        /// <summary>
        /// Gets or sets 'use_bframe_qp'.
        /// use B-frames' QP
        /// </summary>
        [Description("Use B-frames' QP")]
        [DefaultValue(false)]
        public bool? use_bframe_qp
        {
            // Reads the boolean under use_bframe_qp. The definition defaults it to false and,
            // being a bool option, gives it no range.
            get
            {
                return this.Options.Bool["use_bframe_qp"];
            }

            set
            {
                this.Options.Bool["use_bframe_qp"] = value;
            }
        }
    }
}
