/*
 * Describes the shufflepixels video filter. Constants for key, description, one video input pin,
 * one video output pin and the threading, timeline and command flags go to the VideoFilterBase
 * constructor with a one-entry option table. Each public property maps a filter option onto the
 * inherited Options store: enums go through int casts, and the seed goes through Int64. Every
 * option comes as a pair of a long name and a one-letter name, and each property reads and writes
 * its own key.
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
    public sealed class shufflepixels : VideoFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.VideoParam | AvOptionFlags.Filtering;

        private const string ConstKey = "shufflepixels";

        private const string ConstDescription = "Shuffle video pixels";

        private static readonly InputPin[] ConstInputs =
        [
            new VideoInputPin("default", 0, AllColorFormats)
        ];

        private static readonly OutputPin[] ConstOutputs =
        [
            new VideoOutputPin("default", 0, AllColorFormats)
        ];

        /// <summary>
        /// Slice threading is enabled here, while timeline is on and commands are off.
        /// </summary>
        private const bool ConstSliceThreading = true;

        private const bool ConstTimeline = true;

        private const bool ConstCommands = false;

        /// <summary>
        /// The table defines only direction, defaulting to forward (0); the other properties below
        /// address Options by key with no entry here.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new()
        {
            new OptionDefEnum<directionEnum>(
                key: "direction",
                description: "set shuffle direction",
                defaultValue: directionEnum.forward,
                flags: AvOptionFlags.VideoParam | AvOptionFlags.Filtering)
        };

        public shufflepixels()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        public enum directionEnum
        {
            [Description("The forward value")]
            forward = 0,

            [Description("The inverse value")]
            inverse = 1
        }

        [Description("Set shuffle direction")]
        [DefaultValue(0)]
        public directionEnum? direction
        {
            // A null int gives a null enum. A stored int other than 0 or 1 still casts, giving a
            // directionEnum value with no name instead of an exception.
            get => (directionEnum?)Options.Int["direction"];
            set => Options.Int["direction"] = (int?)value;
        }

        public enum dEnum
        {
            [Description("The forward value")]
            forward = 0,

            [Description("The inverse value")]
            inverse = 1
        }

        [Description("Set shuffle direction")]
        [DefaultValue(0)]
        public dEnum? ShortDirection
        {
            // Reads and writes the key d, while direction uses the key direction; dEnum repeats
            // the same two numbers.
            get => (dEnum?)Options.Int["d"];
            set => Options.Int["d"] = (int?)value;
        }

        public enum modeEnum
        {
            [Description("The horizontal value")]
            horizontal = 0,

            [Description("The vertical value")]
            vertical = 1,

            [Description("The block value")]
            block = 2
        }

        [Description("Set shuffle mode")]
        [DefaultValue(0)]
        public modeEnum? mode
        {
            // mode and ShortMode (key m) use the same numbers: horizontal 0, vertical 1, block 2.
            get => (modeEnum?)Options.Int["mode"];
            set => Options.Int["mode"] = (int?)value;
        }

        public enum mEnum
        {
            [Description("The horizontal value")]
            horizontal = 0,

            [Description("The vertical value")]
            vertical = 1,

            [Description("The block value")]
            block = 2
        }

        [Description("Set shuffle mode")]
        [DefaultValue(0)]
        public mEnum? ShortMode
        {
            get => (mEnum?)Options.Int["m"];
            set => Options.Int["m"] = (int?)value;
        }

        [Description("Set block width")]
        [DefaultValue(10)]
        public int? width
        {
            // DefaultValue(10) on width, height, w and h only documents the default; the attribute
            // puts nothing into Options.
            get => Options.Int[nameof(width)];
            set => Options.Int[nameof(width)] = value;
        }

        [Description("Set block width")]
        [DefaultValue(10)]
        public int? ShortWidth
        {
            get => Options.Int["w"];
            set => Options.Int["w"] = value;
        }

        [Description("Set block height")]
        [DefaultValue(10)]
        public int? height
        {
            get => Options.Int[nameof(height)];
            set => Options.Int[nameof(height)] = value;
        }

        [Description("Set block height")]
        [DefaultValue(10)]
        public int? ShortHeight
        {
            get => Options.Int["h"];
            set => Options.Int["h"] = value;
        }

        [Description("Set random seed")]
        [DefaultValue(-1)]
        public long? seed
        {
            // Stored through Options.Int64, so the seed is a long; the documented default is -1.
            get => Options.Int64[nameof(seed)];
            set => Options.Int64[nameof(seed)] = value;
        }

        [Description("Set random seed")]
        [DefaultValue(-1)]
        public long? ShortSeed
        {
            get => Options.Int64["s"];
            set => Options.Int64["s"] = value;
        }
    }
}
