using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    /// <summary>
    ///     Turns a certain color into transparency. Operates on RGB colors.
    /// </summary>
    [Serializable]
    public sealed class colorkey : VideoFilterBase
    {
        /// <summary>
        ///     AvOptionFlags flags
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Video | AvOptionFlags.Filter;

        /// <summary>
        ///     Filter ffmpeg key
        /// </summary>
        private const string ConstKey = "colorkey";

        /// <summary>
        ///     Filter ffmpeg description
        /// </summary>
        private const string ConstDescription =
            "Turns a certain color into transparency. Operates on RGB colors";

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
        public colorkey()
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
        ///     Set the colorkey key color. (<c>color</c>)
        /// </summary>
        [Description("Set the colorkey key color")]
        [DefaultValue(null)]
        public string color
        {
            // The key colour is a string handed to Options.Color without parsing here. Its default
            // is null, so nothing is keyed to transparency until a colour is assigned.
            get => Options.Color["color"];
            set => Options.Color["color"] = value;
        }

        /// <summary>
        ///     Set the colorkey similarity value. Allowed range is from 0.01 to 1.0.
        ///     Default value is 0.01. (<c>float</c>)
        /// </summary>
        [Description("Set the colorkey similarity value")]
        [DefaultValue(0.01)]
        public float? similarity
        {
            // Similarity has a floor of 0.01, not 0. The property is a float while its
            // DefaultValue holds the double 0.01.
            get => Options.Float["similarity"];
            set => Options.Float["similarity"] = value;
        }

        /// <summary>
        ///     Set the colorkey key blend value. Allowed range is from 0.0 to 1.0.
        ///     Default value is 0.0. (<c>float</c>)
        /// </summary>
        [Description("Set the colorkey key blend value")]
        [DefaultValue(0)]
        public float? blend
        {
            // Blend runs from 0 to 1, and its default is 0.
            get => Options.Float["blend"];
            set => Options.Float["blend"] = value;
        }
    }
}
