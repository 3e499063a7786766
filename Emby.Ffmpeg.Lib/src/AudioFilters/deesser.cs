/*
 * Describes the ffmpeg deesser audio filter to AudioFilterBase, with one planar double input and
 * output, timeline support and four options. The static constructor builds OptionDefinitions
 * before any instance exists, and every instance passes it to its base. Properties map readable
 * names onto the short option keys i, m, f and s in the base Options store, and OutputMode
 * converts between the nested sEnum and the integer stored for s.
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
    public sealed class deesser : AudioFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.Filtering | AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        private const string ConstKey = "deesser";
        private const string ConstDescription = "Apply de-essing to the audio";

        private static readonly InputPin[] ConstInputs = new[]
        {
            new AudioInputPin("default", 0, new SampleFormats[]
            {
                SampleFormats.DBLP
            })
        };

        private static readonly OutputPin[] ConstOutputs = new[]
        {
            new AudioOutputPin("default", 0, new SampleFormats[]
            {
                SampleFormats.DBLP
            })
        };

        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public deesser() : base(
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

        [Description("Set intensity")]
        [DefaultValue(0)]
        public double? Intensity { get => Options.Double["i"]; set => Options.Double["i"] = value; }

        [Description("Set max deessing")]
        [DefaultValue(0.5)]
        public double? MaxDeessing { get => Options.Double["m"]; set => Options.Double["m"] = value; }

        [Description("Set frequency")]
        [DefaultValue(0.5)]
        public double? Frequency { get => Options.Double["f"]; set => Options.Double["f"] = value; }

        /// <summary>
        /// The cast relies on sEnum's implicit values 0, 1 and 2 lining up with the integer values
        /// in the s definition; for example OutputMode = sEnum.Ess stores 2, which the definition
        /// names e (ess). Reordering the enum members would change which mode gets stored.
        /// </summary>
        [Description("Set output mode")]
        [DefaultValue(1)]
        public sEnum? OutputMode { get => (sEnum?)Options.Int["s"]; set => Options.Int["s"] = (int?)value; }

        /// <summary>
        /// Declaration order alone gives Input, Output and Ess their values, and the
        /// DefaultValue(1) on OutputMode corresponds to Output.
        /// </summary>
        public enum sEnum
        {
            [Description("Input")]
            Input,
            [Description("Output")]
            Output,
            [Description("Ess")]
            Ess,
        }

        static deesser()
        {
            // The enum definition takes default 1, min 0 and max 2, matching the three entries in
            // its value collection; each entry pairs an integer with a short name and a long name.
            var options = new OptionDefCollection
            {
                new OptionDefDouble(
                    "i",
                    "set intensity",
                    0d,
                    ConstFlags1, min: 0d, max: 1d),
                new OptionDefDouble(
                    "m",
                    "set max deessing",
                    0.5,
                    ConstFlags1, min: 0d, max: 1d),
                new OptionDefDouble(
                    "f",
                    "set frequency",
                    0.5,
                    ConstFlags1, min: 0d, max: 1d),
                new OptionDefEnum(
                    "s",
                    "set output mode",
                    1,
                    ConstFlags1, 0, 2, null, new EnumValueCollection
                    {
                        { 0, "i", "input", ConstFlags1 },
                        { 1, "o", "output", ConstFlags1 },
                        { 2, "e", "ess", ConstFlags1 }
                    })
            };
            OptionDefinitions = options;
        }
    }
}
