using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Expose spp FFmpeg filter from libavfilter.
    /// Filter description: Apply a simple post processing filter.
    /// </summary>
    [Serializable]
    public sealed class spp : VideoFilterBase
    {
        /// <summary>
        /// Every option is given these flags, marking it a video parameter used in filtering.
        /// </summary>
        private const Emby.Ffmpeg.Model.Enums.AvOptionFlags ConstFlags1 = Ffmpeg.Model.Enums.AvOptionFlags.VideoParam
                        | Ffmpeg.Model.Enums.AvOptionFlags.Filtering;
        private const string ConstKey = "spp";
        private const string ConstDescription = "Apply a simple post processing filter";
        /// <summary>
        /// One default video pin at index 0 on each side, each taking every format in
        /// AllColorFormats.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin("default", 0,AllColorFormats)
        };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new VideoOutputPin("default", 0,AllColorFormats)
        };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// See definitions of all options' indexes
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Initializes the <see cref="spp" /> class.
        /// </summary>
        static spp()
        {
            // Built once per type, before the first instance; all spp instances share the
            // resulting collection.
            OptionDefCollection options = new OptionDefCollection();
            // Quality ranges from 0 to 6, and the default of 3 sits in the middle.
            options.Add(new OptionDefInt(
                key: "quality",
                description: "set quality",
                defaultValue: 3,
                flags: ConstFlags1,
                min: 0,
                max: 6));
            // The quantizer ranges from 0 to 63, and the default of 0 is the bottom of that range.
            options.Add(new OptionDefInt(
                key: "qp",
                description: "force a constant quantizer parameter",
                defaultValue: 0,
                flags: ConstFlags1,
                min: 0,
                max: 63));
            // Stored as an int. The values 0 and 1 must stay in step with modeEnum.hard and
            // modeEnum.soft, because the mode property casts between them.
            options.Add(new OptionDefEnum(
                key: "mode",
                description: "set thresholding mode",
                defaultValue: 0,
                flags: ConstFlags1,
                type: typeof(modeEnum),
                values: new EnumValueCollection
                {
                    { 0, "hard", "Hard thresholding" },
                    { 1, "soft", "Soft thresholding" },
                }));
            // defaultValueText gives the default in text form, "False", matching defaultValue
            // false.
            options.Add(new OptionDefBool(
                key: "use_bframe_qp",
                description: "Use B-frames' QP",
                defaultValue: false,
                defaultValueText: "False",
                flags: ConstFlags1));
            // Set only after all four definitions are added.
            OptionDefinitions = options;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="spp"/> filter.
        /// </summary>
        public spp()
            : base(
                  key: ConstKey,
                  description: ConstDescription,
                  inputs: ConstInputs,
                  outputs: ConstOutputs,
                  sliceThreading: ConstSliceThreading,
                  timeline: ConstTimeline,
                  commands: ConstCommands,
                  optionDefinitions: OptionDefinitions)
        {
        }

        /// <summary>
        /// List of thresholding mode
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// Hard thresholding.
            /// </summary>
            [Description("Hard thresholding")]
            hard = 0,
            /// <summary>
            /// Soft thresholding.
            /// </summary>
            [Description("Soft thresholding")]
            soft = 1,
        }

        /// <summary>
        /// Get or set the wrapped 'quality' option of type <see cref="int"/>.
        /// </summary>
        [Description("Set quality")]
        [DefaultValue(3)]
        public int? quality { get => Options.Int["quality"]; set => Options.Int["quality"] = value; }

        /// <summary>
        /// Get or set the wrapped 'qp' option of type <see cref="int"/>.
        /// </summary>
        [Description("Force a constant quantizer parameter")]
        [DefaultValue(0)]
        public int? qp { get => Options.Int["qp"]; set => Options.Int["qp"] = value; }

        /// <summary>
        /// Get or set the wrapped 'mode' option of type <see cref="modeEnum"/>.
        /// </summary>
        [Description("Set thresholding mode")]
        [DefaultValue(0)]
        public modeEnum? mode { get => (modeEnum?)Options.Int["mode"]; set => Options.Int["mode"] = (int?)value; }

        /// <summary>
        /// Get or set the wrapped 'use_bframe_qp' option of type <see cref="bool"/>.
        /// </summary>
        [Description("Use B-frames' QP")]
        [DefaultValue(false)]
        public bool? use_bframe_qp { get => Options.Bool["use_bframe_qp"]; set => Options.Bool["use_bframe_qp"] = value; }

    }
}
