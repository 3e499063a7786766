using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    ///     Overlay a solid color on the video stream.
    /// </summary>
    [Serializable]
    public sealed class colorize : VideoFilterBase
    {
        /// <summary>
        ///     AvOptionFlags flags
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filter;

        /// <summary>
        ///     Filter ffmpeg key
        /// </summary>
        private const string ConstKey = "colorize";

        /// <summary>
        ///     Filter ffmpeg description
        /// </summary>
        private const string ConstDescription = "Overlay a solid color on the video stream";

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
        public colorize()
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
        ///     Set the hue. Allowed range is from 0 to 360 degrees., (<c>float</c>)
        /// </summary>
        [Description("Set the hue")]
        [DefaultValue(0)]
        public float? hue
        {
            // Hue is in degrees from 0 to 360, unlike saturation, lightness and mix, which run
            // from 0 to 1. For example, 180 is halfway round the hue circle.
            get => Options.Float["hue"];
            set => Options.Float["hue"] = value;
        }

        /// <summary>
        ///     Set the saturation. Allowed range is from 0 to 1. (<c>float</c>)
        /// </summary>
        [Description("Set the saturation")]
        [DefaultValue(0.5)]
        public float? saturation
        {
            get => Options.Float["saturation"];
            set => Options.Float["saturation"] = value;
        }

        /// <summary>
        ///     Set the lightness. Allowed range is from 0 to 1. (<c>float</c>)
        /// </summary>
        [Description("Set the lightness")]
        [DefaultValue(0.5)]
        public float? lightness
        {
            get => Options.Float["lightness"];
            set => Options.Float["lightness"] = value;
        }

        /// <summary>
        ///     Set the mix of source lightness. Allowed range is from 0 to 1. (<c>float</c>)
        /// </summary>
        [Description("Set the mix of source lightness")]
        [DefaultValue(1)]
        public float? mix
        {
            // mix runs from 0 to 1 and defaults to 1, the full source lightness.
            get => Options.Float["mix"];
            set => Options.Float["mix"] = value;
        }
    }
}
