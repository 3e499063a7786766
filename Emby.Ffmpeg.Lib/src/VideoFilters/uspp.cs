/*
 * Describes the ffmpeg uspp post-processing filter, which has five options: quality, a forced
 * quantizer, a switch for using B-frame quantizers, a thread count and a count of extra hardware
 * frames. Constants, empty pin arrays and the table go to VideoFilterBase. Each property reads or
 * writes the inherited Options store under its table key, through the Int or Bool indexer that
 * matches its definition type.
 */
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    using Emby.Ffmpeg.Model.Enums;
    using Emby.Ffmpeg.Model.Features.Filters;
    using Emby.Ffmpeg.Model.Features.Filters.Pins;
    using Emby.Ffmpeg.Model.Options.Collections;
    using Emby.Ffmpeg.Model.Options.Definitions;
    using Emby.Media.Model.Enums;
    using MediaBrowser.Model.Entities;
    using System;
    using System.ComponentModel;

    [Serializable]
    public sealed class uspp : VideoFilterBase
    {
        // Flags
        // - AV_OPT_FLAG_VIDEO_PARAM
        // - AV_OPT_FLAG_FILTERING_PARAM
        private const AvOptionFlags ConstFlags1 =
            AvOptionFlags.VideoParam |
            AvOptionFlags.Filtering;

        // Overrides AVFilter
        // - Name: uspp
        // - Description: Apply Ultra Simple / Slow Post-processing filter
        // - Inputs:
        //   - default (V->V) (dynamic)
        // - Outputs:
        //   - default (V->V) (dynamic)
        // - Slice threading: No
        // - Timeline support: Yes
        private const string ConstKey = "uspp";
        private const string ConstDescription = "Apply Ultra Simple / Slow Post-processing filter";

        private static readonly InputPin[] ConstInputs =
        {
        };

        private static readonly OutputPin[] ConstOutputs =
        {
        };

        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public uspp()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Every default lies inside its range: quality is 3 in 0..8, qp is 0 in 0..512, threads is
        /// 0 in 0..32, and extra_hw_frames is -1 in -1..64. The -1 default of extra_hw_frames sits
        /// exactly on its lower bound.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } =
            new OptionDefCollection
            {
                new OptionDefInt("quality", "Set quality", 3, ConstFlags1, 0, 8),
                new OptionDefInt("qp", "Force a constant quantizer parameter", 0, ConstFlags1, 0, 512),
                new OptionDefBool("use_bframe_qp", "Use B-frames' QP", false, ConstFlags1),
                new OptionDefInt("threads", "Allowed number of threads", 0, ConstFlags1, 0, 32),
                new OptionDefInt("extra_hw_frames", "Number of extra hardware frames to allocate for the user", -1, ConstFlags1, -1, 64),
            };

        [Description("Set quality")]
        [DefaultValue(3)]
        public int? quality
        {
            get => Options.Int["quality"];
            set => Options.Int["quality"] = value;
        }

        [Description("Force a constant quantizer parameter")]
        [DefaultValue(0)]
        public int? qp
        {
            get => Options.Int["qp"];
            set => Options.Int["qp"] = value;
        }

        /// <summary>
        /// This is a bool definition, so the property is bool? and uses Options.Bool, and the table
        /// declares no range for it.
        /// </summary>
        [Description("Use B-frames' QP")]
        [DefaultValue(false)]
        public bool? use_bframe_qp
        {
            get => Options.Bool["use_bframe_qp"];
            set => Options.Bool["use_bframe_qp"] = value;
        }

        [Description("Allowed number of threads")]
        [DefaultValue(0)]
        public int? threads
        {
            get => Options.Int["threads"];
            set => Options.Int["threads"] = value;
        }

        /// <summary>
        /// The default of -1 is the only negative value the declared range allows.
        /// </summary>
        [Description("Number of extra hardware frames to allocate for the user")]
        [DefaultValue(-1)]
        public int? extra_hw_frames
        {
            get => Options.Int["extra_hw_frames"];
            set => Options.Int["extra_hw_frames"] = value;
        }
    }
}
