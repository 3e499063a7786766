/*
 * Models the FFmpeg "arealtime" audio filter. It declares every sample format in
 * AudioFilterBase.AllSampleFormats on its one input pin and one output pin. It exposes two
 * options, a sleep time limit and a speed factor, through the shared Options store, keyed by the
 * definition names.
 */
using System;
using System.ComponentModel;

using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Ffmpeg.Model.Options.Definitions;

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    /// <summary>
    /// The Arealtime class represents a Slow down filtering to match realtime.
    /// </summary>
    [Serializable]
    public sealed class arealtime : AudioFilterBase
    {
        /// <summary>
        /// Unlike apsyclip and apulsator, these flags add VideoParam to AudioParam.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam | AvOptionFlags.VideoParam;
        private const string ConstKey = "arealtime";
        private const string ConstDescription = @"Slow down filtering to match realtime";
        /// <summary>
        /// Both pins list every format from AllSampleFormats, so this filter imposes no sample
        /// format of its own.
        /// </summary>
        private static readonly InputPin[] ConstInputs = {new AudioInputPin("default", 0, AudioFilterBase.AllSampleFormats) };
        private static readonly OutputPin[] ConstOutputs = {new AudioOutputPin("default", 0, AudioFilterBase.AllSampleFormats) };
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="arealtime"/> class.
        /// </summary>
        public arealtime()
            : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstTimeline, ConstSliceThreading, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// Gets the option definitions.
        /// </summary>
        /// <value>The option definitions.</value>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefDuration("limit", @"sleep time limit", 2f, ConstFlags1, null, null),
            new OptionDefDouble("speed", @"speed factor", 1f, ConstFlags1, null, double.MaxValue)
        };

        /// <summary>
        /// Sleep time limit
        /// </summary>
        [Description(@"Sleep time limit")]
        [DefaultValue(2)]
        public TimeSpan? limit
        {
            // Limit is stored as a duration and read back as a TimeSpan?. Its definition gives a
            // default of 2 and passes null for both minimum and maximum.
            get => Options.Duration["limit"];

            set => Options.Duration["limit"] =value;
        }

        /// <summary>
        /// Speed factor
        /// </summary>
        [Description(@"Speed factor")]
        [DefaultValue(1)]
        public double? speed
        {
            // Speed has no lower bound in its definition, an upper bound of double.MaxValue, and a
            // default of 1.
            get => Options.Double["speed"];

            set => Options.Double["speed"] =value;
        }
    }
}
