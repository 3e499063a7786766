/*
 * Describes the ffmpeg drmeter audio filter, which measures dynamic range, to AudioFilterBase with
 * one input and one output pin and a single window length option. Unlike the other filters here it
 * reports no timeline support, and its pins accept either planar or interleaved float samples. The
 * static constructor sets OptionDefinitions before any instance passes it to the base.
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
    [Serializable]
    public sealed class drmeter : AudioFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        private const string ConstKey = "drmeter";
        private const string ConstDescription = "Measure audio dynamic range";

        /// <summary>
        /// Two accepted formats, planar and interleaved float, listed identically on input and
        /// output.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new[]
        {
            new AudioInputPin("default", 0, new SampleFormats[]
            {
                SampleFormats.FLTP,
                SampleFormats.FLT
            })
        };

        private static readonly OutputPin[] ConstOutputs = new[]
        {
            new AudioOutputPin("default", 0, new SampleFormats[]
            {
                SampleFormats.FLTP,
                SampleFormats.FLT
            })
        };

        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

        public drmeter() : base(
            ConstKey,
            ConstDescription,
            ConstInputs,
            ConstOutputs,
            ConstSliceThreading,
            ConstTimeline,
            ConstCommands,
            OptionDefinitions)
        {
        }

        public static OptionDefCollection OptionDefinitions { get; }

        [Description("Set the window length")]
        [DefaultValue(3)]
        public double? length { get => Options.Double["length"]; set => Options.Double["length"] = value; }

        static drmeter()
        {
            // length defaults to 3 and is limited to 0.01 through 10, so the window can never be
            // zero.
            var options = new OptionDefCollection
            {
                new OptionDefDouble(
                    "length",
                    "set the window length",
                    3d,
                    ConstFlags1, min: 0.01d, max: 10d)
            };
            OptionDefinitions = options;
        }
    }
}
