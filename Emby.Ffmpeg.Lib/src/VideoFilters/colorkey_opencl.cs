/*
 * Wraps ffmpeg's colorkey_opencl filter as a typed object. A static constructor registers the
 * filter's three options once for the type. The instance constructor passes those definitions, the
 * key, the description and the pins to VideoFilterBase. Each property then reads or writes the
 * option with its own name in the inherited Options store. Both pins accept only the opencl
 * format, so frames must already be in that format when they reach this filter.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class colorkey_opencl : VideoFilterBase
    {
        #region Constructors

        /// <summary>
        /// Every option definition below uses this same flag pair, marking it as a video filtering
        /// parameter.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        // Base Elements
        private const string ConstKey = "colorkey_opencl";
        private const string ConstDescription = "Turns a certain color into transparency. Operates on RGB colors";

        // Pins
        private static readonly InputPin[] ConstInputs =
        {
            // InputPin 0
            new VideoInputPin("default", 0, new[] {ColorFormats.opencl}),

        };
        private static readonly OutputPin[] ConstOutputs =
        {
            // OutputPin 0
            new VideoOutputPin("default", 0, new[] {ColorFormats.opencl}),
        };

        // Supports Slices
        private const bool ConstSliceThreading = false;
        // Supports Timeline
        private const bool ConstTimeline = false;
        // Supports Commands
        private const bool ConstCommands = false;

        /// <summary>
        /// The runtime runs a static constructor before the first instance is created, so
        /// OptionDefinitions is already filled when the instance constructor passes it to the base.
        /// </summary>
        static colorkey_opencl()
        {
            var a = new OptionDefCollection();
            // Color has a null default and no range, unlike the two float options.
            a.Add(new OptionDefColor("color", "set the colorkey key color", null, ConstFlags1));
            // The default of 0.01 is also the minimum, so similarity ranges from 0.01 to 1 and a
            // value of 0 lies outside the range.
            a.Add(new OptionDefFloat("similarity", "set the colorkey similarity value", 0.01, ConstFlags1, 0.01, 1));
            // Blend ranges from 0 to 1 and defaults to its minimum, 0.
            a.Add(new OptionDefFloat("blend", "set the colorkey key blend value", 0f, ConstFlags1, 0f, 1f));
            OptionDefinitions = a;
        }

        /// <summary>
        /// Slice threading comes from ConstSliceThreading (false), and two literal false arguments
        /// follow it.
        /// </summary>
        public colorkey_opencl()
            : base(
                  ConstKey,
                  ConstDescription,
                  ConstInputs,
                  ConstOutputs,
                  ConstSliceThreading,
                  false,
                  false,
                  OptionDefinitions)
        { }
        #endregion

        #region Option Definitions

        public static OptionDefCollection OptionDefinitions { get; }

        #endregion

        #region Option Properties

        [Description("Set the colorkey key color")]
        [DefaultValue(null)]
        public string color
        {
            // nameof(color) produces the key "color", which matches the name registered in the
            // static constructor. Renaming the property changes the key and breaks that match.
            get => Options.Color[nameof(color)];
            set => Options.Color[nameof(color)] = value;
        }

        [Description("Set the colorkey similarity value")]
        [DefaultValue(0.01)]
        public float? similarity
        {
            // Values are nullable floats, keyed "similarity" to match the definition.
            get => Options.Float[nameof(similarity)];
            set => Options.Float[nameof(similarity)] = value;
        }

        [Description("Set the colorkey key blend value")]
        [DefaultValue(0)]
        public float? blend
        {
            // Keyed "blend", the same way as the other two properties.
            get => Options.Float[nameof(blend)];
            set => Options.Float[nameof(blend)] = value;
        }

        #endregion
    }
}
