/*
 * Describes the FFmpeg "apsyclip" audio filter as a typed object. Constants fix its key, its
 * description, one planar-float input pin and one output pin, and its capability flags, and these
 * go to the AudioFilterBase constructor along with the static option definitions. Each public
 * property reads or writes the shared Options store under the same string key as one definition,
 * so definition names and property keys must stay in step. Values are nullable, and the ranges
 * come from the definitions.
 */
using System;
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
    /// The Apsyclip class represents an Audio Psychoacoustic Clipper.
    /// </summary>
    [Serializable]
    public sealed class apsyclip : AudioFilterBase
    {
        /// <summary>
        /// All seven option definitions carry this pair of flags, which marks them as audio
        /// filtering parameters.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam;
        private const string ConstKey = "apsyclip";
        private const string ConstDescription = @"Audio Psychoacoustic Clipper";
        /// <summary>
        /// The input pin and the output pin each list only FLTP, so the filter declares planar
        /// float samples at both ends.
        /// </summary>
        private static readonly InputPin[] ConstInputs = {new AudioInputPin("default", 0, new []{SampleFormats.FLTP}) };
        private static readonly OutputPin[] ConstOutputs = {new AudioOutputPin("default", 0, new []{SampleFormats.FLTP}) };
        /// <summary>
        /// Slice threading and timeline support are on and runtime commands are off; the base call
        /// takes timeline before slice threading, which is the reverse of the order declared here.
        /// </summary>
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="apsyclip"/> class.
        /// </summary>
        public apsyclip()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstTimeline, ConstSliceThreading, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefDouble("level_in", @"set input level", 1f, ConstFlags1, .015625f, 64f),
            new OptionDefDouble("level_out", @"set output level", 1f, ConstFlags1, .015625f, 64f),
            new OptionDefDouble("clip", @"set clip level", 1f, ConstFlags1, .015625f, 1f),
            new OptionDefBool("diff", @"enable difference", false, "False", ConstFlags1),
            new OptionDefDouble("adaptive", @"set adaptive distortion", 0.5f, ConstFlags1, 0f, 1f),
            new OptionDefInt("iterations", @"set iterations", 10, ConstFlags1, 1, 20),
            new OptionDefBool("level", @"set auto level", false, "False", ConstFlags1)
        };

        /// <summary>
        /// Set input level
        /// </summary>
        [Description(@"Set input level")]
        [DefaultValue(1)]
        public double? level_in
        {
            // The key must match the "level_in" definition, which allows 0.015625 (1/64) up to 64
            // with a default of 1.
            get => Options.Double["level_in"];

            set => Options.Double["level_in"] =value;
        }

        /// <summary>
        /// Set output level
        /// </summary>
        [Description(@"Set output level")]
        [DefaultValue(1)]
        public double? level_out
        {
            get => Options.Double["level_out"];

            set => Options.Double["level_out"] =value;
        }

        /// <summary>
        /// Set clip level
        /// </summary>
        [Description(@"Set clip level")]
        [DefaultValue(1)]
        public double? clip
        {
            // Clip level shares the 1/64 lower bound with the two gain levels but is capped at 1
            // rather than 64.
            get => Options.Double["clip"];

            set => Options.Double["clip"] =value;
        }

        /// <summary>
        /// Enable difference
        /// </summary>
        [Description(@"Enable difference")]
        [DefaultValue(false)]
        public bool? diff
        {
            // Bool options go through Options.Bool; the definition also carries the text "False"
            // next to its false default.
            get => Options.Bool["diff"];

            set => Options.Bool["diff"] =value;
        }

        /// <summary>
        /// Set adaptive distortion
        /// </summary>
        [Description(@"Set adaptive distortion")]
        [DefaultValue(0.5)]
        public double? adaptive
        {
            // Adaptive distortion is bounded to 0 through 1, and its default of 0.5 matches the
            // DefaultValue attribute.
            get => Options.Double["adaptive"];

            set => Options.Double["adaptive"] =value;
        }

        /// <summary>
        /// Set iterations
        /// </summary>
        [Description(@"Set iterations")]
        [DefaultValue(10)]
        public int? iterations
        {
            // Iterations is an integer option limited to 1 through 20 with a default of 10, so it
            // uses Options.Int.
            get => Options.Int["iterations"];

            set => Options.Int["iterations"] =value;
        }

        /// <summary>
        /// Set auto level
        /// </summary>
        [Description(@"Set auto level")]
        [DefaultValue(false)]
        public bool? level
        {
            // Auto level uses the same bool store as diff but has its own key, "level".
            get => Options.Bool["level"];

            set => Options.Bool["level"] =value;
        }
    }
}
