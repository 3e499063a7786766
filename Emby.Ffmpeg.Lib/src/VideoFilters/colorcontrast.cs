using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    ///     Adjust color contrast between RGB components.
    /// </summary>
    [Serializable]
    public sealed class colorcontrast : VideoFilterBase
    {
        /// <summary>
        ///     AvOptionFlags flags
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filter;

        /// <summary>
        ///     Filter ffmpeg key
        /// </summary>
        private const string ConstKey = "colorcontrast";

        /// <summary>
        ///     Filter ffmpeg description
        /// </summary>
        private const string ConstDescription = "Adjust color contrast between RGB components";

        /// <summary>
        ///     Defined filter inputs
        /// </summary>
        private static readonly InputPin[] ConstInputs = {
            new VideoPin(MediaType.Video)
        };

        /// <summary>
        ///     Defined filter outputs
        /// </summary>
        private static readonly OutputPin[] ConstOutputs = {
            new VideoPin(MediaType.Video)
        };

        /// <summary>
        ///     filter supports slice threading
        /// </summary>
        private const bool ConstSliceThreading = true;

        /// <summary>
        ///     Filter supports timeline
        /// </summary>
        private const bool ConstTimeline = true;

        /// <summary>
        ///     Filter supports commands
        /// </summary>
        private const bool ConstCommands = false;

        /// <summary>
        /// All instances share the static pin arrays and OptionDefinitions passed to the base.
        /// Commands are off, so options are not changed through runtime commands.
        /// </summary>
        public colorcontrast()
            : base(
                ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands,
                OptionDefinitions)
        {
        }

        /// <summary>
        ///     Gets the definitions for options supported by this component
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        ///     Set the red-cyan contrast. Defaults is 0.0. Allowed range is from -1.0 to 1.0. (<c>float</c>)
        /// </summary>
        [Description("Set the red-cyan contrast")]
        [DefaultValue(0)]
        public float? rc
        {
            // Each pair contrast runs from -1 to 1 with 0 as no change. The property does no range
            // check, so any float reaches Options as set.
            get => Options.Float["rc"];
            set => Options.Float["rc"] = value;
        }

        /// <summary>
        ///     Set the green-magenta contrast. Defaults is 0.0. Allowed range is from -1.0 to 1.0. (<c>float</c>)
        /// </summary>
        [Description("Set the green-magenta contrast")]
        [DefaultValue(0)]
        public float? gm
        {
            get => Options.Float["gm"];
            set => Options.Float["gm"] = value;
        }

        /// <summary>
        ///     Set the blue-yellow contrast. Defaults is 0.0. Allowed range is from -1.0 to 1.0. (<c>float</c>)
        /// </summary>
        [Description("Set the blue-yellow contrast")]
        [DefaultValue(0)]
        public float? by
        {
            get => Options.Float["by"];
            set => Options.Float["by"] = value;
        }

        /// <summary>
        ///     Set the red-cyan weight. Defauts is 0.0. Allowed range is from 0.0 to 1.0. (<c>float</c>)
        /// </summary>
        [Description("Set the red-cyan weight")]
        [DefaultValue(0)]
        public float? rcw
        {
            // rcw, gmw and byw pair with rc, gm and by, but they take 0 to 1 instead of -1 to 1.
            get => Options.Float["rcw"];
            set => Options.Float["rcw"] = value;
        }

        /// <summary>
        ///     Set the green-magenta weight. Defauts is 0.0. Allowed range is from 0.0 to 1.0. (<c>float</c>)
        /// </summary>
        [Description("Set the green-magenta weight")]
        [DefaultValue(0)]
        public float? gmw
        {
            get => Options.Float["gmw"];
            set => Options.Float["gmw"] = value;
        }

        /// <summary>
        ///     Set the blue-yellow weight. Defauts is 0.0. Allowed range is from 0.0 to 1.0. (<c>float</c>)
        /// </summary>
        [Description("Set the blue-yellow weight")]
        [DefaultValue(0)]
        public float? byw
        {
            get => Options.Float["byw"];
            set => Options.Float["byw"] = value;
        }

        /// <summary>
        ///     Set the amount of preserving lightness. Defauts is 0.0. Allowed range is from 0.0 to 1.0. (<c>float</c>)
        /// </summary>
        [Description("Set the amount of preserving lightness")]
        [DefaultValue(0)]
        public float? pl
        {
            // pl runs from 0 to 1. At the default 0 no lightness is preserved.
            get => Options.Float["pl"];
            set => Options.Float["pl"] = value;
        }
    }
}
