/*
 * Describes the ffmpeg dcshift audio filter, which adds a constant offset to samples, to
 * AudioFilterBase together with its pins, flags and two double options. The static constructor
 * fills OptionDefinitions before the first instance is built, and each instance passes that shared
 * collection to its base; the shift and limitergain properties read and write the base Options
 * store under the same names.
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
    public sealed class dcshift : AudioFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        private const string ConstKey = "dcshift";
        private const string ConstDescription = "Apply a DC shift to the audio";

        /// <summary>
        /// Input and output both use planar signed 32-bit samples, so the filter keeps that sample
        /// format end to end.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new[]
        {
            new AudioInputPin("default", 0, new SampleFormats[]
            {
                SampleFormats.S32P
            })
        };

        private static readonly OutputPin[] ConstOutputs = new[]
        {
            new AudioOutputPin("default", 0, new SampleFormats[]
            {
                SampleFormats.S32P
            })
        };

        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public dcshift() : base(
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

        [Description("Set DC shift")]
        [DefaultValue(0)]
        public double? shift { get => Options.Double["shift"]; set => Options.Double["shift"] = value; }

        [Description("Set limiter gain")]
        [DefaultValue(0)]
        public double? limitergain { get => Options.Double["limitergain"]; set => Options.Double["limitergain"] = value; }

        static dcshift()
        {
            // shift is the only option here allowed below zero, ranging from -1 to 1 with a
            // default of 0, meaning no offset; limitergain ranges from 0 to 1 and also defaults to
            // 0.
            var options = new OptionDefCollection
            {
                new OptionDefDouble(
                    "shift",
                    "set DC shift",
                    0d,
                    ConstFlags1, min: -1d, max: 1d),
                new OptionDefDouble(
                    "limitergain",
                    "set limiter gain",
                    0d,
                    ConstFlags1, min: 0d, max: 1d)
            };
            OptionDefinitions = options;
        }
    }
}
