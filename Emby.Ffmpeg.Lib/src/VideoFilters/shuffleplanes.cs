/*
 * Describes the shuffleplanes video filter. Its key, description, one video input pin, one video
 * output pin and its threading, timeline and command flags are constants passed to VideoFilterBase
 * with a table of four integer options. The properties map0 to map3 each read and write one of
 * those options through the inherited Options store, choosing which input plane feeds each output
 * plane.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

#pragma warning disable CS1591

namespace Emby.Ffmpeg.Lib.VideoFilters
{
    [Serializable]
    public sealed class shuffleplanes : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "shuffleplanes";

        private const string ConstDescription = "Shuffle video planes";

        private static readonly InputPin[] ConstInputs =
        [
            new VideoInputPin("default", 0, AllColorFormats)
        ];

        private static readonly OutputPin[] ConstOutputs =
        [
            new VideoOutputPin("default", 0, AllColorFormats)
        ];

        /// <summary>
        /// No slice threading or runtime commands; timeline support is on.
        /// </summary>
        private const bool ConstSliceThreading = false;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        /// <summary>
        /// Each option is limited to 0 through 255 and defaults to its own index, so the defaults
        /// 0, 1, 2, 3 send input plane n to output plane n. For example, setting map0 to 2 and map2
        /// to 0, with map1 at 1 and map3 at 3, makes the first output plane the input's third plane
        /// and the third output plane the input's first.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new()
        {
            new OptionDefInt(
                key: "map0",
                description: "Index of the input plane to be used as the first output plane",
                min: 0,
                max: 255,
                defaultValue: 0,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefInt(
                key: "map1",
                description: "Index of the input plane to be used as the second output plane",
                min: 0,
                max: 255,
                defaultValue: 1,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefInt(
                key: "map2",
                description: "Index of the input plane to be used as the third output plane",
                min: 0,
                max: 255,
                defaultValue: 2,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering),
            new OptionDefInt(
                key: "map3",
                description: "Index of the input plane to be used as the fourth output plane",
                min: 0,
                max: 255,
                defaultValue: 3,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering)
        };

        public shuffleplanes()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        [Description("Index of the input plane to be used as the first output plane")]
        [DefaultValue(0)]
        public int? map0
        {
            // nameof(map0) ties the key to the property name. Renaming the property would change
            // the key so it no longer matches map0 in the table above.
            get => Options.Int[nameof(map0)];
            set => Options.Int[nameof(map0)] = value;
        }

        [Description("Index of the input plane to be used as the second output plane")]
        [DefaultValue(1)]
        public int? map1
        {
            get => Options.Int[nameof(map1)];
            set => Options.Int[nameof(map1)] = value;
        }

        [Description("Index of the input plane to be used as the third output plane")]
        [DefaultValue(2)]
        public int? map2
        {
            get => Options.Int[nameof(map2)];
            set => Options.Int[nameof(map2)] = value;
        }

        [Description("Index of the input plane to be used as the fourth output plane")]
        [DefaultValue(3)]
        public int? map3
        {
            // map3 selects the source of the fourth output plane and defaults to 3, like its
            // definition.
            get => Options.Int[nameof(map3)];
            set => Options.Int[nameof(map3)] = value;
        }
    }
}
