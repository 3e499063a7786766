/*
 * Describes the ffmpeg crossfeed audio filter as an AudioFilterBase subclass, handing the base
 * constructor its key, description, pin layout, capability flags and option definitions. The
 * static constructor builds the option definitions once per type, and it runs before any instance
 * constructor, so OptionDefinitions is already set when each new crossfeed passes it to the base.
 * The typed properties are thin views over the base Options store, keyed by the same names as the
 * definitions, so a value set through a property is stored under that option name.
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
    public sealed class crossfeed : AudioFilterBase
    {
        /// <summary>
        /// Flags attached to every option definition below, marking them as audio filtering
        /// parameters.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        private const string ConstKey = "crossfeed";
        private const string ConstDescription = "Apply headphone crossfeed filter";

        /// <summary>
        /// A single default input that accepts only interleaved double samples; the output pin
        /// lists the same format, so the filter keeps one sample format from input to output.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new[]
        {
            new AudioInputPin("default", 0, new SampleFormats[]
            {
                SampleFormats.DBL
            })
        };

        private static readonly OutputPin[] ConstOutputs = new[]
        {
            new AudioOutputPin("default", 0, new SampleFormats[]
            {
                SampleFormats.DBL
            })
        };

        /// <summary>
        /// These three flags go to the base in this order: no slice threading, timeline support on,
        /// no runtime commands.
        /// </summary>
        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public crossfeed() : base(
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

        /// <summary>
        /// Set once by the static constructor and shared by all instances; it is also the
        /// collection each instance hands to its base constructor.
        /// </summary>
        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// Nullable, so a caller can assign null to the option; the string key is the only link to
        /// the definition named strength below, so renaming one side alone breaks the pairing.
        /// </summary>
        [Description("Set crossfeed strength")]
        [DefaultValue(0.2)]
        public double? strength { get => Options.Double["strength"]; set => Options.Double["strength"] = value; }

        [Description("Set soundstage wideness")]
        [DefaultValue(0.5)]
        public double? range { get => Options.Double["range"]; set => Options.Double["range"] = value; }

        [Description("Set curve slope")]
        [DefaultValue(0.5)]
        public double? slope { get => Options.Double["slope"]; set => Options.Double["slope"] = value; }

        [Description("Set level in")]
        [DefaultValue(0.9)]
        public double? level_in { get => Options.Double["level_in"]; set => Options.Double["level_in"] = value; }

        [Description("Set level out")]
        [DefaultValue(1)]
        public double? level_out { get => Options.Double["level_out"]; set => Options.Double["level_out"] = value; }

        [Description("Set the block size")]
        [DefaultValue(0)]
        public int? block_size { get => Options.Int["block_size"]; set => Options.Int["block_size"] = value; }

        static crossfeed()
        {
            // Each entry gives name, help text, default, flags and a min/max range; slope's lower
            // bound is 0.01 rather than 0, so it cannot be set to zero, while block_size runs from
            // 0 to 32768 with a default of 0.
            var options = new OptionDefCollection
            {
                new OptionDefDouble(
                    "strength",
                    "set crossfeed strength",
                    0.2,
                    ConstFlags1, min: 0d, max: 1d),
                new OptionDefDouble(
                    "range",
                    "set soundstage wideness",
                    0.5,
                    ConstFlags1, min: 0d, max: 1d),
                new OptionDefDouble(
                    "slope",
                    "set curve slope",
                    0.5,
                    ConstFlags1, min: 0.01d, max: 1d),
                new OptionDefDouble(
                    "level_in",
                    "set level in",
                    0.9,
                    ConstFlags1, min: 0d, max: 1d),
                new OptionDefDouble(
                    "level_out",
                    "set level out",
                    1,
                    ConstFlags1, min: 0d, max: 1d),
                new OptionDefInt(
                    "block_size",
                    "set the block size",
                    0,
                    ConstFlags1, min: 0, max: 32768)
            };
            // Assigned only after the collection is fully built, and a getter-only static property
            // can be written only here, so it is set exactly once.
            OptionDefinitions = options;
        }
    }
}
