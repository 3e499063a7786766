/*
 * Models the FFmpeg "apulsator" audio filter with one double-sample input pin and one output pin.
 * Slice threading, timeline and command support are all off, and a static option list goes into
 * the AudioFilterBase constructor. Each property maps to an entry in the shared Options store
 * through the same string key as its definition. The two enum options are converted to and from a
 * stored int. The nested enums must keep the same numbers as the EnumValueCollection entries,
 * because the mode and timing properties cast directly between the stored integer and the enum.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Media.Model.Enums;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// The Apulsator class represents an Audio pulsator.
    /// </summary>
    [Serializable]
    public sealed class apulsator : AudioFilterBase
    {
        /// <summary>
        /// All eleven option definitions below carry these flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam;
        private const string ConstKey = "apulsator";
        private const string ConstDescription = @"Audio pulsator";
        /// <summary>
        /// Both pins list only DBL, so this filter declares double-precision samples, unlike the
        /// planar float used by apsyclip.
        /// </summary>
        private static readonly InputPin[] ConstInputs = {new AudioInputPin("default", 0, new []{SampleFormats.DBL}) };
        private static readonly OutputPin[] ConstOutputs = {new AudioOutputPin("default", 0, new []{SampleFormats.DBL}) };
        /// <summary>
        /// The base constructor receives these three flags in the order timeline, slice threading,
        /// commands.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="apulsator"/> class.
        /// </summary>
        public apulsator()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstTimeline, ConstSliceThreading, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefDouble("level_in", @"set input gain", 1f, ConstFlags1, .015625f, 64f),
            new OptionDefDouble("level_out", @"set output gain", 1f, ConstFlags1, .015625f, 64f),
            new OptionDefEnum("mode", @"set mode", (int)apulsator.modeEnum.sine, ConstFlags1, (int)apulsator.modeEnum.sine, (int)apulsator.modeEnum.sawdown, null, new EnumValueCollection {
                {0, @"sine", null, ConstFlags1},
                {1, @"triangle", null, ConstFlags1},
                {2, @"square", null, ConstFlags1},
                {3, @"sawup", null, ConstFlags1},
                {4, @"sawdown", null, ConstFlags1}
            }),
            new OptionDefDouble("amount", @"set modulation", 1f, ConstFlags1, 0f, 1f),
            new OptionDefDouble("offset_l", @"set offset L", 0f, ConstFlags1, 0f, 1f),
            new OptionDefDouble("offset_r", @"set offset R", 0.5f, ConstFlags1, 0f, 1f),
            new OptionDefDouble("width", @"set pulse width", 1f, ConstFlags1, 0f, 2f),
            new OptionDefEnum("timing", @"set timing", (int)apulsator.timingEnum.hz, ConstFlags1, (int)apulsator.timingEnum.bpm, (int)apulsator.timingEnum.hz, null, new EnumValueCollection {
                {0, @"bpm", null, ConstFlags1},
                {1, @"ms", null, ConstFlags1},
                {2, @"hz", null, ConstFlags1}
            }),
            new OptionDefDouble("bpm", @"set BPM", 120f, ConstFlags1, 30f, 300f),
            new OptionDefInt("ms", @"set ms", 500, ConstFlags1, 10, 2000),
            new OptionDefDouble("hz", @"set frequency", 2f, ConstFlags1, 0.01, 100f)
        };

        /// <summary>
        /// Set input gain
        /// </summary>
        [Description(@"Set input gain")]
        [DefaultValue(1)]
        public double? level_in
        {
            // Input gain spans 1/64 to 64 with a default of 1, the same range as level_out.
            get => Options.Double["level_in"];

            set => Options.Double["level_in"] =value;
        }

        /// <summary>
        /// Set output gain
        /// </summary>
        [Description(@"Set output gain")]
        [DefaultValue(1)]
        public double? level_out
        {
            get => Options.Double["level_out"];

            set => Options.Double["level_out"] =value;
        }

        /// <summary>
        /// Set mode
        /// </summary>
        [Description(@"Set mode")]
        [DefaultValue(apulsator.modeEnum.sine)]
        public apulsator.modeEnum? mode
        {
            // The cast does not check the stored integer. The definition bounds it from sine (0)
            // to sawdown (4), matching the five EnumValueCollection entries.
            get => (apulsator.modeEnum?) Options.Int["mode"];

            // Casting to int? keeps a null as null, so clearing the property passes null to the
            // store rather than writing 0.
            set => Options.Int["mode"] = (int?) value;
        }

        /// <summary>
        /// Set modulation
        /// </summary>
        [Description(@"Set modulation")]
        [DefaultValue(1)]
        public double? amount
        {
            // The modulation amount ranges from 0 to 1 and defaults to its maximum of 1.
            get => Options.Double["amount"];

            set => Options.Double["amount"] =value;
        }

        /// <summary>
        /// Set offset L
        /// </summary>
        [Description(@"Set offset L")]
        [DefaultValue(0)]
        public double? offset_l
        {
            // The left and right offsets share the 0 to 1 range but have different defaults, 0 for
            // left and 0.5 for right, so by default they differ by 0.5.
            get => Options.Double["offset_l"];

            set => Options.Double["offset_l"] =value;
        }

        /// <summary>
        /// Set offset R
        /// </summary>
        [Description(@"Set offset R")]
        [DefaultValue(0.5)]
        public double? offset_r
        {
            get => Options.Double["offset_r"];

            set => Options.Double["offset_r"] =value;
        }

        /// <summary>
        /// Set pulse width
        /// </summary>
        [Description(@"Set pulse width")]
        [DefaultValue(1)]
        public double? width
        {
            // Pulse width allows 0 to 2 with a default of 1, the midpoint of that range.
            get => Options.Double["width"];

            set => Options.Double["width"] =value;
        }

        /// <summary>
        /// Set timing
        /// </summary>
        [Description(@"Set timing")]
        [DefaultValue(apulsator.timingEnum.hz)]
        public apulsator.timingEnum? timing
        {
            // Timing is bounded from bpm (0) to hz (2) and defaults to hz. Its three value names
            // match the bpm, ms and hz options defined after it.
            get => (apulsator.timingEnum?) Options.Int["timing"];

            // As with mode, a null value passes through the int? cast unchanged.
            set => Options.Int["timing"] = (int?) value;
        }

        /// <summary>
        /// Set BPM
        /// </summary>
        [Description(@"Set BPM")]
        [DefaultValue(120)]
        public double? bpm
        {
            // BPM is a double option from 30 to 300, default 120.
            get => Options.Double["bpm"];

            set => Options.Double["bpm"] =value;
        }

        /// <summary>
        /// Set ms
        /// </summary>
        [Description(@"Set ms")]
        [DefaultValue(500)]
        public int? ms
        {
            // Unlike bpm and hz, ms is an integer option (10 to 2000, default 500), so it goes
            // through Options.Int.
            get => Options.Int["ms"];

            set => Options.Int["ms"] =value;
        }

        /// <summary>
        /// Set frequency
        /// </summary>
        [Description(@"Set frequency")]
        [DefaultValue(2)]
        public double? hz
        {
            // Frequency runs from 0.01 to 100 with a default of 2. Its lower bound is written as a
            // double literal, while the other bounds in the list are float literals.
            get => Options.Double["hz"];

            set => Options.Double["hz"] =value;
        }

        /// <summary>
        /// Collection of avptions
        /// </summary>
        public enum modeEnum
        {
            /// <summary>
            /// The sine value
            /// </summary>
            [Description(@"The sine value")]
            sine = 0,

            /// <summary>
            /// The triangle value
            /// </summary>
            [Description(@"The triangle value")]
            triangle = 1,

            /// <summary>
            /// The square value
            /// </summary>
            [Description(@"The square value")]
            square = 2,

            /// <summary>
            /// The sawup value
            /// </summary>
            [Description(@"The sawup value")]
            sawup = 3,

            /// <summary>
            /// The sawdown value
            /// </summary>
            [Description(@"The sawdown value")]
            sawdown = 4
        }

        /// <summary>
        /// Collection of avptions
        /// </summary>
        public enum timingEnum
        {
            /// <summary>
            /// The bpm value
            /// </summary>
            [Description(@"The bpm value")]
            bpm = 0,

            /// <summary>
            /// The ms value
            /// </summary>
            [Description(@"The ms value")]
            ms = 1,

            /// <summary>
            /// The hz value
            /// </summary>
            [Description(@"The hz value")]
            hz = 2
        }
    }
}
