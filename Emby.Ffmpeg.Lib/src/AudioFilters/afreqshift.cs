/*
 * Describes FFmpeg's frequency-shifting audio filter for packed or planar 32-bit float samples,
 * with three numeric options. The static table gives each option its type, default and bounds, and
 * the properties map to the table by name through nameof.
 */
using System.ComponentModel;
using Emby.Ffmpeg.Model.Features.Filters;
using Emby.Ffmpeg.Model.Features.Filters.Pins;
using Emby.Ffmpeg.Model.Enums;
using Emby.Ffmpeg.Model.Options.Definitions;
using Emby.Ffmpeg.Model.Options.Collections;
using Emby.Media.Model.Enums;
using System;

#pragma warning disable 1591

namespace Emby.Ffmpeg.Lib.AudioFilters
{
    [System.Serializable]
    public sealed class afreqshift : AudioFilterBase
    {
		const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        const string ConstKey = "afreqshift";
        const string ConstDescription = "Apply frequency shifting to input audio";
		/// <summary>
		/// Both pins list FLTP and FLT as their accepted sample formats.
		/// </summary>
		static readonly InputPin[] ConstInputs = new InputPin[]{new AudioInputPin("default", 0, new[]{SampleFormats.FLTP, SampleFormats.FLT})};
		static readonly OutputPin[] ConstOutputs = new OutputPin[]{new AudioOutputPin("default", 0, new[]{SampleFormats.FLTP, SampleFormats.FLT})};
        /// <summary>
        /// Slice threading and timeline support are declared on and command support off.
        /// </summary>
        const bool ConstSliceThreading = true;
        const bool ConstTimeline = true;
        const bool ConstCommands = false;

        public afreqshift() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }

        /// <summary>
        /// shift is bounded by -2147480000 and Int32.MaxValue (2147483647), with a default of 0.
        /// level runs from 0 to 1 with a default of 1, and order runs from 1 to 16 with a default
        /// of 8.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
        {
            new OptionDefDouble("shift", "set frequency shift", 0.00000000000000, ConstFlags1, -2147480000.00000000000000, System.Int32.MaxValue),
            new OptionDefDouble("level", "set output level", 1.00000000000000, ConstFlags1, 0.00000000000000, 1.00000000000000),
            new OptionDefInt("order", "set filter order", 8, ConstFlags1, 1, 16),
        };
        [Description("Set frequency shift")]
        [DefaultValue(0)]
        public double? shift
        {
            get => Options.Double[nameof(shift)];
            set => Options.Double[nameof(shift)] = value;
        }

        [Description("Set output level")]
        [DefaultValue(1)]
        public double? level
        {
            get => Options.Double[nameof(level)];
            set => Options.Double[nameof(level)] = value;
        }

        /// <summary>
        /// Integer option; the attribute default of 8 matches the table entry.
        /// </summary>
        [Description("Set filter order")]
        [DefaultValue(8)]
        public int? order
        {
            get => Options.Int[nameof(order)];
            set => Options.Int[nameof(order)] = value;
        }
    }
}
