/*
 * Describes a filter that adds a phasing effect to audio. It follows the same layout: static
 * metadata goes to AudioFilterBase, and typed properties map onto the Options store by key. Input
 * and output both accept planar float or planar 16-bit samples. The modulation type is exposed as
 * a nested enum but stored as an int, and the type property casts it in each direction.
 */
using System;
using System.ComponentModel;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;
using MediaBrowser.Model.Entities;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [Serializable]
    public sealed class aphaser : AudioFilterBase
    {
        #region Constructors

        public aphaser()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        #endregion

        #region Static Definitions

        /// <summary>
        /// Audio-parameter filtering flags, shared by all six option definitions and by both enum
        /// entries.
        /// </summary>
        private const AvOptionFlags ConstFlags1 =
            AvOptionFlags.AudioParam | AvOptionFlags.Filtering;

        private const string ConstKey = "aphaser";
        private const string ConstDescription = "Add a phasing effect to the audio";

        /// <summary>
        /// Input and output list the same two sample formats, Fltp and S16P, on pin 0.
        /// </summary>
        private static readonly InputPin[] ConstInputs =
        {
            new AudioInputPin("default", 0, new[] {SampleFormats.Fltp, SampleFormats.S16P})
        };

        private static readonly OutputPin[] ConstOutputs =
        {
            new AudioOutputPin("default", 0, new[] {SampleFormats.Fltp, SampleFormats.S16P})
        };

        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// in_gain runs 0–1 (default 0.4) and out_gain runs 0–1e9 (default 0.74). delay runs 0–5 ms
        /// (default 3), decay runs 0–0.99 (default 0.4), and speed runs 0.1–2 (default 0.5). The
        /// type definition defaults to index 1, which is triangular, and each entry carries a
        /// one-letter alias, s or t.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefDouble("in_gain", "set input gain", 0.4, ConstFlags1, 0.0f, 1.0f),
            new OptionDefDouble("out_gain", "set output gain", 0.74, ConstFlags1, 0.0f, 1.0e9f),
            new OptionDefDouble("delay", "set delay in milliseconds", 3.0, ConstFlags1, 0.0f, 5.0f),
            new OptionDefDouble("decay", "set decay", 0.4, ConstFlags1, 0.0f, 0.99f),
            new OptionDefDouble("speed", "set modulation speed", 0.5, ConstFlags1, 0.1f, 2.0f),
            new OptionDefEnum("type", "set modulation type", 1, ConstFlags1,
                new[]
                {
                    new IndexedValue(0, typeEnum.sinusoidal, "The sinusoidal value", new[] {"s"},
                        ConstFlags1),
                    new IndexedValue(1, typeEnum.triangular, "The triangular value", new[] {"t"},
                        ConstFlags1)

                })
        };
        

        #endregion

        [Description("Set input gain")]
        [DefaultValue(0.4)]
        public double? in_gain
        {
            get => Options.Double["in_gain"];
            set => Options.Double["in_gain"] = value;
        }

        [Description("Set output gain")]
        [DefaultValue(0.74)]
        public double? out_gain
        {
            get => Options.Double["out_gain"];
            set => Options.Double["out_gain"] = value;
        }

        [Description("Set delay in milliseconds")]
        [DefaultValue(3)]
        public double? delay
        {
            get => Options.Double["delay"];
            set => Options.Double["delay"] = value;
        }

        [Description("Set decay")]
        [DefaultValue(0.4)]
        public double? decay
        {
            get => Options.Double["decay"];
            set => Options.Double["decay"] = value;
        }

        [Description("Set modulation speed")]
        [DefaultValue(0.5)]
        public double? speed
        {
            get => Options.Double["speed"];
            set => Options.Double["speed"] = value;
        }

        /// <summary>
        /// The getter casts the stored int to the enum, so null stays null and 1 becomes
        /// triangular. The setter reverses the cast, storing 1 for triangular and null for null.
        /// </summary>
        [Description("Set modulation type")]
        [DefaultValue(1)]
        public typeEnum? type
        {
            get => (typeEnum?) Options.Int["type"];
            set => Options.Int["type"] = (int?) value;
        }

        /// <summary>
        /// The short names share the numeric values of the long names, so ShortTriangular and
        /// triangular both store 1 and compare equal.
        /// </summary>
        public enum typeEnum
        {
            [Description("The sinusoidal value")]
            sinusoidal = 0,
            [Description("The s value")]
            ShortSinusoidal = 0,

            [Description("The triangular value")]
            triangular = 1,
            [Description("The t value")]
            ShortTriangular = 1,
        }
    }
}
