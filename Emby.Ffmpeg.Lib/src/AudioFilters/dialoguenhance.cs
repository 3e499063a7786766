/*
 * Describes the ffmpeg dialoguenhance audio filter to AudioFilterBase with a planar float input
 * and output pin, timeline support and three double options. The static constructor fills
 * OptionDefinitions once, before the first instance passes it to the base constructor, and the
 * original, enhance and voice properties read and write the base Options store under those same
 * option names.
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
    public sealed class dialoguenhance : AudioFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        private const string ConstKey = "dialoguenhance";
        private const string ConstDescription = "Audio Dialogue Enhancement";

        /// <summary>
        /// Both pins list only planar float samples, so the format lists are identical on input and
        /// output.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new[]
        {
            new AudioInputPin("default", 0, new SampleFormats[]
            {
                SampleFormats.FLTP
            })
        };

        private static readonly OutputPin[] ConstOutputs = new[]
        {
            new AudioOutputPin("default", 0, new SampleFormats[]
            {
                SampleFormats.FLTP
            })
        };

        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public dialoguenhance() : base(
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

        [Description("Set original center factor")]
        [DefaultValue(1)]
        public double? original { get => Options.Double["original"]; set => Options.Double["original"] = value; }

        [Description("Set dialogue enhance factor")]
        [DefaultValue(1)]
        public double? enhance { get => Options.Double["enhance"]; set => Options.Double["enhance"] = value; }

        [Description("Set voice detection factor")]
        [DefaultValue(2)]
        public double? voice { get => Options.Double["voice"]; set => Options.Double["voice"] = value; }

        static dialoguenhance()
        {
            // Ranges differ per option: original runs 0 to 1, enhance 0 to 3, and voice 2 to 32,
            // so voice's default of 2 sits at its lower bound and cannot be lowered, while
            // original's default of 1 is its upper bound.
            var options = new OptionDefCollection
            {
                new OptionDefDouble(
                    "original",
                    "set original center factor",
                    1d,
                    ConstFlags1, min: 0d, max: 1d),
                new OptionDefDouble(
                    "enhance",
                    "set dialogue enhance factor",
                    1d,
                    ConstFlags1, min: 0d, max: 3d),
                new OptionDefDouble(
                    "voice",
                    "set voice detection factor",
                    2d,
                    ConstFlags1, min: 2d, max: 32d)
            };
            OptionDefinitions = options;
        }
    }
}
