/*
 * Describes the "adecorrelate" audio filter: one planar-double input, one planar-double output,
 * and two options, a stage count and a 64-bit random seed. The static constructor fills the shared
 * pin arrays and option schema, which the instance constructor passes to AudioFilterBase.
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
    public sealed class adecorrelate : AudioFilterBase
    {
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;
        private const string ConstKey = "adecorrelate";
        private const string ConstDescription = "Apply decorrelation to input audio";
        private static readonly InputPin[] ConstInputs;
        private static readonly OutputPin[] ConstOutputs;
        private const bool ConstSliceThreading = true;
        private const bool ConstTimeline = true;
        private const bool ConstCommands = false;

        public static OptionDefCollection OptionDefinitions { get; }

        /// <summary>
        /// The static constructor has run by this point, so the base receives filled pins and
        /// definitions.
        /// </summary>
        public adecorrelate() : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }


        [Description("Set filtering stages")]
        [DefaultValue(6)]
        public int? stages
        {
            get => Options.Int["stages"];
            set => Options.Int["stages"] = value;
        }

        [Description("Set random seed")]
        [DefaultValue(-1)]
        public long? seed
        {
            // Held as a long through Options.Int64 rather than Options.Int, matching the
            // OptionDefInt64 definition.
            get => Options.Int64["seed"];
            set => Options.Int64["seed"] = value;
        }

        static adecorrelate()
        {
            ConstInputs = new InputPin[]
            {
                new AudioInputPin("default", 0, new SampleFormats[]{SampleFormats.DBLP})
            };
            ConstOutputs = new OutputPin[]
            {
                new AudioOutputPin("default", 0, new SampleFormats[]{SampleFormats.DBLP})
            };
            OptionDefCollection optionDefs = new OptionDefCollection();
            // Stage count has bounds 1 and 16, with default 6.
            optionDefs.Add(new OptionDefInt("stages", "set filtering stages", 6, ConstFlags1, 1, 16));
            // Default and lower bound are both -1, and null is passed where the other definitions
            // give an upper bound.
            optionDefs.Add(new OptionDefInt64("seed", "set random seed", -1, ConstFlags1, -1, null));
            OptionDefinitions = optionDefs;
        }
    }
}
