/*
 * Describes the acontrast audio filter. The key, the description, one planar-float pin in each
 * direction, three false capability flags and a one-entry option table all go to the
 * AudioFilterBase constructor, and a single float property reads and writes that option in the
 * instance's Options store by name.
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
    /// Contrast filter limited to planar float samples on both pins.
    /// </summary>
    [Serializable]
    public sealed class acontrast : AudioFilterBase
    {
        /// <summary>
        /// Only the contrast definition uses these flags.
        /// </summary>
        private const AvOptionFlags ConstFlags1 = AvOptionFlags.AudioParam | AvOptionFlags.Filtering;

        private const string ConstKey = "acontrast";
        private const string ConstDescription = "Simple audio dynamic range compression/expansion filter";

        /// <summary>
        /// Input and output pins both list FLTP as their only format.
        /// </summary>
        private static readonly InputPin[] ConstInputs = new InputPin[]
            {
                new AudioInputPin("default", 0, new SampleFormats[]{SampleFormats.FLTP})
            };

        private static readonly OutputPin[] ConstOutputs = new OutputPin[]
            {
                new AudioOutputPin("default", 0, new SampleFormats[]{SampleFormats.FLTP})
            };

        private const bool ConstSliceThreading = false;
        private const bool ConstTimeline = false;
        private const bool ConstCommands = false;

       /// <summary>
       /// A single float option, limited to 0..100 with a default of 33.
       /// </summary>
       public static OptionDefCollection OptionDefinitions { get; } = new OptionDefCollection
       {
           new OptionDefFloat(
               "contrast",
               "set contrast",
               33,
               ConstFlags1,
               0, 100),
 
        };


        /// <summary>
        /// Passes the shared static pins, flags and definitions to the base and adds no state of
        /// its own.
        /// </summary>
        public acontrast()
           : base(ConstKey, ConstDescription, ConstInputs, ConstOutputs, ConstSliceThreading, ConstTimeline, ConstCommands, OptionDefinitions)
        {
        }


        [Description("Set contrast")]
        [DefaultValue(33)]
        public float? contrast
        {
            // Uses Options.Float to match OptionDefFloat, and the key string must equal the
            // definition's name.
            get => Options.Float["contrast"];
            set => Options.Float["contrast"] = value;
        }
    }
}
