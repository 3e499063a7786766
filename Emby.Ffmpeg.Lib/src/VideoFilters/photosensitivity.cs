/*
 * Describes a photosensitivity video filter whose single input pin and single output pin both
 * accept only RGB24 and BGR24, with slice threading, timeline and commands all off. Its option
 * table defines four settings, two of them under both a long key and a one-letter key: frames and
 * f, threshold and t, plus skip and bypass. The constructor hands these to VideoFilterBase. Each
 * property reads or writes one key of the base class's Options store, with no link between a long
 * key and its short twin.
 */
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using System;
using System.ComponentModel;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    /// Filter out photosensitive epilepsy seizure-inducing flashes
    /// </summary>
    [Serializable]
    public sealed class photosensitivity : VideoFilterBase
    {
        /// <summary>
        /// The same flags as written on every option in the table below.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video;
        private const string ConstKey = "photosensitivity";
        private const string ConstDescription = "Filter out photosensitive epilepsy seizure-inducing flashes";
        /// <summary>
        /// Input and output list only RGB24 and BGR24, unlike the filters here that use
        /// AllColorFormats.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
        {
            new VideoInputPin("default", 0, new[]
            {
                ColorFormats.RGB24,
                ColorFormats.BGR24,
            }),
        };
        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
        {
            new VideoOutputPin("default", 0, new[]
            {
                ColorFormats.RGB24,
                ColorFormats.BGR24,
            }),
        };
        /// <summary>
        /// All three capability switches are off for this filter.
        /// </summary>
        private const Boolean ConstSliceThreading = false;
        private const Boolean ConstTimeline = false;
        private const Boolean ConstCommands = false;

        /// <summary>
        /// The static option table is complete before any instance is built; the body adds nothing.
        /// </summary>
        public photosensitivity()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
            return;
        }

        /// <summary>
        /// The option definitions
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefInt(
                key: "frames",
                description: "set how many frames to use",
                defaultValue: 30,
                flags: AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video,
                minimum: 2,
                maximum: 240),
            new OptionDefInt(
                key: "f",
                description: "set how many frames to use",
                defaultValue: 30,
                flags: AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video,
                minimum: 2,
                maximum: 240),
            new OptionDefFloat(
                key: "threshold",
                description: "set detection threshold factor (lower is stricter)",
                defaultValue: 1,
                flags: AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video,
                minimum: 0.1,
                maximum: Single.MaxValue),
            new OptionDefFloat(
                key: "t",
                description: "set detection threshold factor (lower is stricter)",
                defaultValue: 1,
                flags: AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video,
                minimum: 0.1,
                maximum: Single.MaxValue),
            new OptionDefInt(
                key: "skip",
                description: "set pixels to skip when sampling frames",
                defaultValue: 1,
                flags: AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video,
                minimum: 1,
                maximum: 1024),
            new OptionDefBool(
                key: "bypass",
                description: "leave frames unchanged",
                defaultValue: false,
                defaultValueIsFalse: "False",
                flags: AvOptionFlags.OR | AvOptionFlags.Runtime | AvOptionFlags.Video),
        };

        /// <summary>
        /// Set how many frames to use
        /// </summary>
        [Description("Set how many frames to use")]
        [DefaultValue((Int32)30)]
        public Int32? frames
        {
            // frames and FramesAlias write separate keys, "frames" and "f", so setting one leaves
            // the other unchanged; both are defined with range 2 to 240 and default 30.
            get { return Options.Int["frames"]; }
            set { Options.Int["frames"] = value; }
        }

        /// <summary>
        /// Set how many frames to use
        /// </summary>
        [Description("Set how many frames to use")]
        [DefaultValue((Int32)30)]
        public Int32? FramesAlias
        {
            get { return Options.Int["f"]; }
            set { Options.Int["f"] = value; }
        }

        /// <summary>
        /// Set detection threshold factor (lower is stricter)
        /// </summary>
        [Description("Set detection threshold factor (lower is stricter)")]
        [DefaultValue((Single)1)]
        public Single? threshold
        {
            // Uses the Float store; the definition accepts 0.1 up to Single.MaxValue with default
            // 1, and its description says lower values are stricter.
            get { return Options.Float["threshold"]; }
            set { Options.Float["threshold"] = value; }
        }

        /// <summary>
        /// Set detection threshold factor (lower is stricter)
        /// </summary>
        [Description("Set detection threshold factor (lower is stricter)")]
        [DefaultValue((Single)1)]
        public Single? ThresholdAlias
        {
            // Reads "t", a key separate from "threshold" that has the same range and default.
            get { return Options.Float["t"]; }
            set { Options.Float["t"] = value; }
        }

        /// <summary>
        /// Set pixels to skip when sampling frames
        /// </summary>
        [Description("Set pixels to skip when sampling frames")]
        [DefaultValue((Int32)1)]
        public Int32? skip
        {
            // Defined from 1 to 1024 with default 1; the description says this sets the pixels
            // skipped when sampling frames.
            get { return Options.Int["skip"]; }
            set { Options.Int["skip"] = value; }
        }

        /// <summary>
        /// Leave frames unchanged
        /// </summary>
        [Description("Leave frames unchanged")]
        [DefaultValue(false)]
        public Boolean? bypass
        {
            // The Boolean? type lets null pass through in both directions, separate from an
            // explicit false, which is the table's default.
            get { return Options.Bool["bypass"]; }
            set { Options.Bool["bypass"] = value; }
        }
    }
}
